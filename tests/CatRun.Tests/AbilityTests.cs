/*
 * Drives a real battle through the test host for each ability. A test starts a battle with one
 * class ability, and StartWithPlainDice clears the player's own dice abilities first. It then
 * hands out or plays dice that carry one dice ability, clicks UI elements by name through
 * Host.Execute, or runs an ability hook as a coroutine on the battle and waits. It then checks Hp,
 * hand and site counts, or round modifiers. Expected Hp values are counted from 30 for the player
 * and 12 for the enemy.
 */
using System;
using System.Collections;
using System.Linq;
using com.ootii.Messages;
using I2.Loc;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Ability.Active;
using RensaNix.CatRun.Ability.Entity;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Christina;
using RensaNix.CatRun.Role;
using UniRx;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    /// <summary>
    /// Each ability made through AbilityManager (from its data id) on the roles of a real battle,
    /// during the player's first turn, and its hook reached as the battle reaches it.
    /// </summary>
    public class AbilityTests : BattleTest
    {
        /// <summary>
        /// Passed as the first dice-ability parameter, which these tests treat as the chance to
        /// cast: 0.5 shows as "50%" in the text and 0 fails the roll, so 1 makes every cast happen.
        /// </summary>
        private const float Sure = 1f;

        private AbilityManager Abilities => GameManagerEntry.GetManager<AbilityManager>();

        /// <summary>
        /// A battle of that class and active ability whose own dice are plain, so that only the ability
        /// under test changes dice and damage.
        /// </summary>
        private void StartWithPlainDice(string classAbility = "Class0Ability0") =>
            StartBattle(classAbility, () => GameManagerEntry.GetManager<ChristinaManager>().Player.DiceAbilities.Clear());

        /// <summary>A new die with that dice ability (0: a plain die) in the role's hand, its card shown.</summary>
        private DiceEntity Give(RoleEntity role, int id, params float[] parameters)
        {
            // Id 0 gives the plain ability; any other id builds an Equip-type ability from the
            // given parameters.
            DiceAbility ability = id == 0 ? DiceAbility.CreateNormal() : DiceAbility.Create(DiceAbility.AttachType.Equip, id, parameters, 1);
            var dice = new DiceEntity(role, 6, DiceLoaderType.First, ability);
            role.AddHandDice(dice);
            // The hand UI is rebuilt and a second passes so the die's card exists before a test
            // clicks it (ClickHand, or the tap test that checks UIHandDice).
            role.UpdateHandDicesUI();
            Host.Wait(1);
            return dice;
        }

        /// <summary>That die played; its point is 0 when its ability casts, so a cast that sets or rerolls it shows.</summary>
        private DiceEntity Play(RoleEntity role, int id, params float[] parameters)
        {
            DiceEntity dice = Give(role, id, parameters);
            // Selecting by program plays the die as a tap would. Give added it to the hand and
            // playing removes it again, so Play leaves the hand count as it was and any change
            // comes from the ability.
            role.SelectDiceByProgram(dice);
            role.UpdateUIAfterSelectDice(true);
            dice.SetBasePoint(0);
            Host.Wait(2);
            return dice;
        }

        /// <summary>A plain die played onto the role's site, set to that point.</summary>
        private DiceEntity SiteDice(RoleEntity role, int point)
        {
            // Takes the first hand die, so the role must hold at least one; two calls in a row
            // play two different dice.
            DiceEntity dice = role.HandDices[0];
            role.SelectDiceByProgram(dice);
            role.UpdateUIAfterSelectDice(true);
            Host.Wait(2);
            // The point is set only after the two-second wait, so whatever the play does to the
            // point in that time is overwritten; Play zeroes its point before the wait instead, so
            // a change made by the cast is what remains.
            dice.SetBasePoint(point);
            return dice;
        }

        /// <summary>The flat attack the role gained for the round.</summary>
        private static float RoundAttack(RoleEntity role) =>
            role.RoleState.GetAttribute(AttributeName.Attack).GetAttributeModifiers(ModifierType.Round).Sum(modifier => modifier.Value);

        /// <summary>
        /// Ability hooks are coroutines, started on the battle and then given a fixed wait, two
        /// seconds by default; a hook that runs longer is still going when the asserts read the
        /// state.
        /// </summary>
        private void Run(IEnumerator routine, float seconds = 2)
        {
            Battle.StartCoroutine(routine);
            Host.Wait(seconds);
        }

        /// <summary>The player's active ability's parameter from its class data.</summary>
        private float ActiveParameter(int index)
        {
            // Reads the raw parameter from the class data by class id and by the id of the
            // player's first active ability, so expectations follow the data; level growth is not
            // applied here, and Level_RaisesTheValues adds it itself from index 2.
            var classData = GameManagerEntry.GetManager<DataManager>().ClassCache[GameManagerEntry.GetManager<ChristinaManager>().PlayerRole.ClassId];
            return classData.ActiveAbilities.First(a => a.Id == Player.RoleState.ActiveAbilities[0].Id).Parameters[index];
        }

        private void CastActive()
        {
            // Checking CanActivate first makes a blocked cast fail here rather than as a wrong
            // value later; the button is then clicked by name and given three seconds.
            Assert.True(Player.RoleState.ActiveAbilities[0].CanActivate);
            Host.Execute("click ActiveAbility");
            Host.Wait(3);
        }

        /// <summary>Whether that die's ability, cast by the caster on its enemy, runs to its end.</summary>
        private bool CastEnds(DiceEntity dice, RoleEntity caster)
        {
            // ToYieldInstruction subscribes to the cast at once, so it runs outside the battle's
            // flow; IsDone after two seconds shows whether the observable has finished, and a cast
            // still waiting for something leaves it false.
            var cast = dice.DiceAbility.RuntimeAbility.Cast(caster, caster.Enemy).ToYieldInstruction();
            Host.Wait(2);
            return cast.IsDone;
        }

        /// <summary>The role's site emptied, as when the enemy destroys every die there.</summary>
        private static void EmptySite(RoleEntity role) =>
            role.SiteDices.ToList().ForEach(dice => role.RemoveSiteDice(dice, DiceEntity.DiceConsumeType.Destroy));

        /// <summary>
        /// Counts DiceDestroyMessage sends during the action. MessageDispatcher delivers an
        /// undelayed message inside SendMessage, so those are counted, but a delayed one would
        /// arrive after the handler is removed and be missed.
        /// </summary>
        private static int Destroyed(Action action)
        {
            int count = 0;
            MessageHandler handler = _ => count++;
            MessageDispatcher.AddListenerImmediate(RoleEntity.DiceDestroyMessage, handler);
            action();
            MessageDispatcher.RemoveListenerImmediate(RoleEntity.DiceDestroyMessage, handler);
            return count;
        }

        // ---------------------------------------------------------------- factory

        [Fact]
        public void Factory_MakesEachTypesClass_WithItsIdAndAttachType()
        {
            StartWithPlainDice();
            // Ids pass through unchanged (35 in, Id 35 out), while the active ability gets Id 6
            // from its type alone, since no id is given.
            Assert.IsType<TakeAttack>(Abilities.CreateDiceAbility(DiceAbilityType.TakeAttack, 1));
            Assert.IsType<RetossMinDice>(Abilities.CreateDiceAbility(DiceAbilityType.RetossSelfMinDice, 13));
            Assert.Equal(35, Abilities.CreateDiceAbility(DiceAbilityType.BackToHand, 35).Id);
            var passive = Abilities.CreatePassiveAbility(8, PassiveAbilityType.DamageByDiceBeDestroy, BasePassiveAbility.PassiveAbilityAttachType.Attach);
            Assert.Equal((8, BasePassiveAbility.PassiveAbilityAttachType.Attach), (passive.Id, passive.AttachType));
            BaseActiveAbility active = Abilities.CreateActiveAbility(ActiveAbilityType.DamageByRemoveArmor);
            Assert.IsType<DamageByRemoveArmor>(active);
            Assert.Equal(6, active.Id);
        }

        // ---------------------------------------------------------------- active, cast by the button

        [Fact]
        public void ConsumeHpReplenishDice_PaysHpAndDraws()
        {
            StartWithPlainDice("Class0Ability0");
            // A die is played before the hand is counted, so the draw is measured from a smaller
            // hand.
            ClickHand(Player.HandDices[0]);
            int hand = Player.HandDices.Count;
            CastActive();
            // The Hp cost truncates: for example, a parameter of 0.15 gives (int)4.5 = 4, leaving
            // Hp at 26.
            Assert.Equal(30 - (int)(30 * ActiveParameter(0)), Player.RoleState.Hp);
            Assert.Equal(hand + 2, Player.HandDices.Count);
        }

        [Fact]
        public void DestroyBothDice_DestroysAHandDieAndAnEnemySiteDie()
        {
            StartWithPlainDice("Class0Ability1");
            SiteDice(Enemy, 3);
            int hand = Player.HandDices.Count;
            // The cast sends two or three destroy messages: one for the enemy's single site die
            // and one or two for hand dice, matching a hand that shrinks by one or two.
            Assert.InRange(Destroyed(CastActive), 2, 3);
            Assert.Empty(Enemy.SiteDices);
            Assert.InRange(Player.HandDices.Count, hand - 2, hand - 1);
        }

        [Fact]
        public void BurnOnesBoats_PlaysDice_RaisesDamageDealtAndTaken_OncePerTurn()
        {
            StartWithPlainDice("Class0Ability2");
            CastActive();
            Assert.Equal(2, Player.SiteDices.Count);
            // Both damage-dealt and damage-taken multipliers read 1.5 after one cast, and the
            // second assert below shows the ability is spent for the turn.
            Assert.Equal(1.5f, Player.RoleState.GetAttribute(AttributeName.PhysicalDamage).CurrentValue, 3);
            Assert.Equal(1.5f, Player.RoleState.GetAttribute(AttributeName.PhysicalDamageTaken).CurrentValue, 3);
            Assert.False(Player.RoleState.ActiveAbilities[0].CanActivate);
        }

        [Fact]
        public void ModifySDamageAllDamageTaken_PlaysDice_RaisesAttack_AndStrikesWhenFarBehind()
        {
            StartWithPlainDice("Class1Ability3");
            CastActive();
            Assert.Equal(2, Player.SiteDices.Count);
            // The Round attack modifier is matched by its Percent against parameter 1 of the class
            // data.
            Assert.Contains(Player.RoleState.GetAttribute(AttributeName.Attack).GetAttributeModifiers(ModifierType.Round),
                modifier => modifier.Percent == ActiveParameter(1));
            // Adding 50 to the enemy's total puts the player far behind. The damage is read before
            // the hook runs, so an attack of 4 should leave the enemy at 12 - 8 = 4.
            Enemy.RoleState.GetAttribute(AttributeName.TotalPointPlusMinus).AddModifier(ModifierType.Round, new AttributeModifier(50));
            int damage = Player.RoleState.Attack * 2;
            Run(Player.RoleState.ActiveAbilities[0].OnRoundEnd(), 3);
            Assert.Equal(12 - damage, Enemy.RoleState.Hp);
        }

        [Fact]
        public void DamageByTossDice_EachDiePlayedHitsTheEnemy_AndTheNextRoundIsSkipped()
        {
            StartWithPlainDice("Class1Ability0");
            CastActive();
            // One more plain die played after the cast costs the enemy 1 Hp; after confirming, the
            // player's next turn is round 2 and CanTossDice is false.
            ClickHand(Give(Player, 0));
            Assert.Equal(12 - 1, Enemy.RoleState.Hp);
            Host.Execute("click ButtonConfirm");
            WaitForTurn();
            Assert.Equal(2, Battle.RoundCount);
            Assert.False(Player.CanTossDice());
        }

        [Fact]
        public void DamageByRemoveArmor_EndsTheTurn_AndDealsTheArmorAsDamage()
        {
            StartWithPlainDice("Class0Ability3");
            Host.Execute("click ActiveAbility");
            // Only 0.1 s passes before State is read, so the turn must have left BattlePlayerTurn
            // before the damage lands. The expected damage counts 2 armor: a parameter of 1.5
            // gives 3, leaving 9.
            Host.Wait(0.1f);
            Assert.NotEqual("BattlePlayerTurn", State);
            Host.Wait(2);
            Assert.Equal(12 - (int)(2 * ActiveParameter(0)), Enemy.RoleState.Hp);
        }

        [Fact]
        public void Active8_ChangesHp_ThenBothSidesDrawAndPlay()
        {
            StartWithPlainDice("Class1Ability2");
            // Hp is set to 10, and the enemy tosses a hand die and gets a one-die deck, so each
            // side ends with exactly one site die. Player Hp ends at 10 minus 24 × parameter 0,
            // truncated.
            Player.RoleState.InitState(10);
            Enemy.RemoveHandDice(Enemy.HandDices[0], DiceEntity.DiceConsumeType.Toss);
            Enemy.CardDeck.Reset(new[] { new DiceEntity(Enemy, 6, DiceLoaderType.First, DiceAbility.CreateNormal()) }.ToList());
            Player.RoleState.ActiveAbilities[0].EnterBattle(Player);
            CastActive();
            Assert.Equal(10 - (int)(24 * ActiveParameter(0)), Player.RoleState.Hp);
            Assert.Single(Player.SiteDices);
            Assert.Single(Enemy.SiteDices);
        }

        // ---------------------------------------------------------------- dice abilities

        [Fact]
        public void TakeAttack_HitsTheEnemyAtTurnEndOnTheSite()
        {
            StartWithPlainDice();
            // Amount -3 with a certain chance: at turn end the site die takes 3 from the enemy, 12
            // → 9.
            Play(Player, 1, Sure, -3);
            Run(Player.OnTurnEnd());
            Assert.Equal(12 - 3, Enemy.RoleState.Hp);
        }

        [Fact]
        public void AttackUp_RaisesAttackForTheRound()
        {
            StartWithPlainDice();
            int attack = Player.RoleState.Attack;
            Play(Player, 3, Sure, 2);
            Assert.Equal(attack + 2, Player.RoleState.Attack);
            // Ending the round's modifiers removes the +2, so the attack bonus lasts only for the
            // round.
            Player.RoleState.EndRoundModifiers();
            Assert.Equal(attack, Player.RoleState.Attack);
        }

        [Fact]
        public void RandomRetossSiteDice_CastsAfterEveryToss_RerollingASiteDie()
        {
            StartWithPlainDice();
            DiceEntity dice = Play(Player, 5);
            // Play zeroed the point, so a value in 1..6 means the cast rerolled it; with the site
            // then emptied, CastEnds checks the cast still completes when there is nothing to
            // reroll.
            Assert.InRange(dice.Point, 1, 6);
            EmptySite(Player);
            Assert.True(CastEnds(dice, Player));
        }

        [Fact]
        public void RandomDestroySiteDice_DestroysEnemySiteDice()
        {
            StartWithPlainDice();
            SiteDice(Enemy, 3);
            // Parameters (Sure, 2) with one enemy site die still give exactly one destroy message
            // and an empty enemy site.
            Assert.Equal(1, Destroyed(() => Play(Player, 7, Sure, 2)));
            Assert.Empty(Enemy.SiteDices);
        }

        [Fact]
        public void ReplenishHandDice_Draws()
        {
            StartWithPlainDice();
            ClickHand(Player.HandDices[0]);
            int hand = Player.HandDices.Count;
            Play(Player, 8, Sure, 2);
            // The hand grows by 2, the second parameter.
            Assert.Equal(hand + 2, Player.HandDices.Count);
        }

        [Fact]
        public void ToMaxPointWhenLess_TurnsItsDieToTheHighestPoint()
        {
            StartWithPlainDice();
            DiceEntity dice = Play(Player, 9, 100);
            // The die starts from point 0 after Play, so reaching MaxPoint can only come from the
            // cast.
            Assert.Equal(dice.MaxPoint, dice.Point);
        }

        [Fact]
        public void RetossMinDice_RerollsTheOwnLowestDie_AndRetossMaxDiceTheEnemysHighest()
        {
            StartWithPlainDice();
            // A player site die at 0 is the lowest, so id 13 rerolls it into 1..6. An enemy die at
            // 100 is the highest, so id 14 must reroll that one. Between the two, an emptied site
            // checks that the min cast still ends.
            DiceEntity low = SiteDice(Player, 0);
            DiceEntity min = Play(Player, 13, Sure);
            Assert.InRange(low.Point, 1, 6);
            EmptySite(Player);
            Assert.True(CastEnds(min, Player));
            DiceEntity high = SiteDice(Enemy, 100);
            Play(Player, 14, Sure);
            Assert.InRange(high.Point, 1, 6);
        }

        [Fact]
        public void ReduceEnemyTotalPoint_LowersTheEnemysTotalForTheRound()
        {
            StartWithPlainDice();
            // Site total 10, minus 3 for the round gives 7, and it is back to 10 once round
            // modifiers end.
            SiteDice(Enemy, 10);
            Play(Player, 16, Sure, -3);
            Assert.Equal(7, Enemy.TotalPoint);
            Enemy.RoleState.EndRoundModifiers();
            Assert.Equal(10, Enemy.TotalPoint);
        }

        [Fact]
        public void RepatriateSiteDice_SendsAnEnemySiteDieBackToItsHand()
        {
            StartWithPlainDice();
            // The enemy tosses one hand die and plays the next; the played die's LoaderType, cast
            // to float, is the parameter after the chance.
            Enemy.RemoveHandDice(Enemy.HandDices[0], DiceEntity.DiceConsumeType.Toss);
            DiceEntity dice = SiteDice(Enemy, 3);
            Play(Player, 17, Sure, (float)dice.LoaderType);
            Assert.Empty(Enemy.SiteDices);
            Assert.Contains(dice, Enemy.HandDices);
        }

        [Fact]
        public void ToMinPoint_TurnsItsDieToTheLowestPoint()
        {
            StartWithPlainDice();
            DiceEntity dice = Play(Player, 23, Sure);
            // Compares with the die's own MinPoint rather than a fixed number.
            Assert.Equal(dice.MinPoint, dice.Point);
        }

        [Fact]
        public void ReplenishDiceBeenDestroy_DrawsWhenItsDieIsDestroyed_NotWhenUsedUp()
        {
            StartWithPlainDice();
            ClickHand(Player.HandDices[0]);
            int hand = Player.HandDices.Count;
            DiceEntity dice = Play(Player, 31, 2);
            // Leaving the site by Toss draws nothing, but leaving by Destroy draws 2, the
            // ability's parameter; both are counted against the hand measured after ClickHand.
            Player.RemoveSiteDice(dice, DiceEntity.DiceConsumeType.Toss);
            Host.Wait(1);
            Assert.Equal(hand, Player.HandDices.Count);
            dice = Play(Player, 31, 2);
            Player.RemoveSiteDice(dice, DiceEntity.DiceConsumeType.Destroy);
            Host.Wait(2);
            Assert.Equal(hand + 2, Player.HandDices.Count);
        }

        [Fact]
        public void BackToHand_ReturnsItsDieToTheHand_AndDropsItsDamageBonus()
        {
            StartWithPlainDice();
            DiceEntity dice = Play(Player, 35, Sure, 1);
            Host.Wait(1);
            Assert.Contains(dice, Player.HandDices);
            Assert.Empty(Player.SiteDices);
            // With the die back in the hand, the PhysicalDamage multiplier reads 1 again.
            Assert.Equal(1f, Player.RoleState.GetAttribute(AttributeName.PhysicalDamage).CurrentValue);
        }

        [Fact]
        public void BackToHand_TappedWhileTheDieBeforeIsShown_ComesBackToTheHand_AndTheTurnEnds()
        {
            StartWithPlainDice("Class1Ability3");
            DiceEntity dice = Give(Player, 35, Sure, 1);
            // The first hand die is tapped by name, and 0.15 s later, while it is still shown, the
            // BackToHand die is tapped. That die must end in the hand with a card, and confirming
            // must still reach round 2.
            Host.Execute("click " + Player.HandDices[0].UIHandDice.Root.name);
            Host.Wait(0.15f);
            ClickHand(dice);
            Host.Wait(2);
            Assert.Contains(dice, Player.HandDices);
            Assert.NotNull(dice.UIHandDice);
            Host.Execute("click ButtonConfirm");
            WaitForTurn();
            Assert.Equal(2, Battle.RoundCount);
        }

        // ---------------------------------------------------------------- passive abilities, as the classes and the Slime carry them

        [Fact]
        public void AttackUpHandMore_TheKnightsFullHandGainsAttackAtTurnEnd_UnlessItsIconSwitchedItOff()
        {
            StartWithPlainDice();
            // The first click switches the passive off, so turn end gives no round attack; the
            // second switches it back on, so the next turn end gives +2.
            Host.Execute("click PlayerPassive1");
            Run(Player.OnTurnEnd());
            Assert.Equal(0, RoundAttack(Player));
            Host.Execute("click PlayerPassive1");
            Run(Player.OnTurnEnd());
            Assert.Equal(2, RoundAttack(Player));
        }

        [Fact]
        public void AttackUpTakeAttack_TheKnightWinsTheCompare_GainsAttackAndLosesHp()
        {
            StartWithPlainDice();
            // A site die at 6 wins the compare, giving +2 round attack for 1 Hp, 30 → 29.
            SiteDice(Player, 6);
            Run(Player.AfterComparePoint());
            Assert.Equal(2, RoundAttack(Player));
            Assert.Equal(29, Player.RoleState.Hp);
        }

        [Fact]
        public void DamageBack_TheMageFarBehindAtRoundEnd_HitsTheEnemy()
        {
            StartWithPlainDice("Class1Ability0");
            SiteDice(Player, 1);
            SiteDice(Player, 1);
            // Two site dice of 1 against an enemy total raised by 10 leave the mage far behind, so
            // OnRoundEnd hits for twice the attack.
            Enemy.RoleState.GetAttribute(AttributeName.TotalPointPlusMinus).AddModifier(ModifierType.Round, new AttributeModifier(10));
            Run(Player.OnRoundEnd());
            Assert.Equal(12 - Player.RoleState.Attack * 2, Enemy.RoleState.Hp);
        }

        [Fact]
        public void AttackUpDiceCount_TheMageGainsAttackForEachDieAtTurnEnd()
        {
            StartWithPlainDice("Class1Ability0");
            Run(Player.OnTurnEnd());
            // One point of round attack per die the player holds in total.
            Assert.Equal(Player.TotalDice, RoundAttack(Player));
        }

        [Fact]
        public void AttackDownPointUp_LowersTheMagesAttackWhileOn_AndNewDiceGetAPoint()
        {
            StartWithPlainDice("Class1Ability0");
            RoleAttribute attack = Player.RoleState.GetAttribute(AttributeName.Attack);
            // The passive is on from the start, giving attack 3 × 0.8 = 2.4, and every die
            // CreateDices makes has point 1; switching it off restores 3.
            Assert.Equal(3 * 0.8f, attack.CurrentValue, 3);
            Assert.True(Player.RoleState.CreateDices(Player).All(dice => dice.Point == 1));
            Host.Execute("click PlayerPassive3");
            Assert.Equal(3, attack.CurrentValue, 3);
        }

        [Fact]
        public void AttackUpActionEnd_AndAttributeUpEnemyHandLess_TheSlimeGainsAtItsTurnEnd_MoreWhenThePlayerHoldsFewDice()
        {
            StartWithPlainDice();
            float crit = Enemy.RoleState.Crit;
            Run(Enemy.OnTurnEnd());
            // First Slime turn end with the player's hand full: +1. With the hand cut to one die,
            // the second adds 1 again plus 2 for the small hand, so the round total is 4 and crit
            // rises by 0.1.
            Assert.Equal(1, RoundAttack(Enemy));
            while (Player.HandDices.Count > 1) Player.RemoveHandDice(Player.HandDices[0], DiceEntity.DiceConsumeType.Toss);
            Run(Enemy.OnTurnEnd());
            Assert.Equal(1 + 1 + 2, RoundAttack(Enemy));
            Assert.Equal(crit + 0.1f, Enemy.RoleState.Crit, 3);
        }

        [Fact]
        public void DamageByDiceBeDestroy_ADestroyedSlimeDieHitsThePlayer_ADestroyedPlayerDieDoesNot()
        {
            StartWithPlainDice();
            // Hp and armor are summed, so the check holds whichever of them absorbs the hit. The
            // player's own destroyed die costs nothing, and the Slime's destroyed site die costs
            // 2.
            int hpAndArmor = Player.RoleState.Hp + Player.RoleState.Armor;
            Player.RemoveHandDice(Player.HandDices[0], DiceEntity.DiceConsumeType.Destroy);
            Enemy.RemoveSiteDice(SiteDice(Enemy, 3), DiceEntity.DiceConsumeType.Destroy);
            Host.Wait(1);
            Assert.Equal(hpAndArmor - 2, Player.RoleState.Hp + Player.RoleState.Armor);
        }

        // ---------------------------------------------------------------- texts and shared rules

        [Fact]
        public void Texts_ComeFromTheDataTerms_WithValuesAndKeywords()
        {
            StartWithPlainDice();
            DiceEntity dice = Give(Player, 1, 0.5f, -3);
            string[] lines = dice.DiceAbility.RuntimeAbility.GetFullDescriptions();
            // Chance 0.5 is formatted as "50%" and amount -3 appears as 3 in the first line; the
            // first passive's term is filled with 3 and 2 and has more than one line.
            Assert.Equal(string.Format(ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_1"), "50%", 3), lines[0]);
            Assert.Equal(string.Format(ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_02"), 3, 2),
                Player.RoleState.PassiveAbilities[0].GetFullDescriptions()[0]);
            Assert.True(Player.RoleState.PassiveAbilities[0].GetFullDescriptions().Length > 1);
            Assert.Contains("1/3", Player.RoleState.ActiveAbilities[0].RuntimeDesc);
        }

        [Fact]
        public void Chance_AFailedRollCastsNothing()
        {
            StartWithPlainDice();
            int attack = Player.RoleState.Attack;
            // Chance 0 fails the roll, so IsCastable is false and the +2 attack never applies.
            DiceEntity dice = Play(Player, 3, 0, 2);
            Assert.False(dice.DiceAbility.RuntimeAbility.IsCastable);
            Assert.Equal(attack, Player.RoleState.Attack);
        }

        [Fact]
        public void OncePerTurn_TheAbilityComesBackAtTheNextTurn()
        {
            StartWithPlainDice("Class0Ability2");
            BaseActiveAbility ability = Player.RoleState.ActiveAbilities[0];
            CastActive();
            Assert.False(ability.CanActivate);
            // The round's modifiers are ended, the round cleared and the next turn started, in
            // that order, before CanActivate is true again.
            Player.RoleState.EndRoundModifiers();
            Run(Player.ClearRound());
            Run(Player.OnTurnStart());
            Assert.True(ability.CanActivate);
        }

        [Fact]
        public void Level_RaisesTheValues()
        {
            StartWithPlainDice("Class0Ability0");
            Player.RoleState.ActiveAbilities[0].CurrentLevel = 3;
            ClickHand(Player.HandDices[0]);
            CastActive();
            // At level 3 parameter 2 is added twice to parameter 0: for example, 0.1 + 2 × 0.05 =
            // 0.2, so Hp is 30 - 6 = 24.
            Assert.Equal(30 - (int)(30 * (ActiveParameter(0) + 2 * ActiveParameter(2))), Player.RoleState.Hp);
        }

        [Fact]
        public void Parameters_TooFewThrow()
        {
            // One float where TakeAttack is given two elsewhere; no battle is needed for this
            // check.
            Assert.Throws<ArgumentException>(() => new TakeAttack().ParseParameters(new[] { 0.5f }));
        }
    }
}
