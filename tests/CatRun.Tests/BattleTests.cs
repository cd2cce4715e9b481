/*
 * Drives the game through GameHost as a player would, entering a battle from a new game, and
 * checks the battle's state machine, its screen text, rounds, wins, losses and fatigue. BattleTest
 * fills the host, procedure, battle manager and both roles in StartBattle, so the fields are null
 * until a test calls it. WaitForTurn, ClickHand and PlayRound then poll state names between host
 * waits. BattleRuleTests works on bare RoleState objects with no engine, checking effect
 * arithmetic directly.
 */
using System.Collections.Generic;
using System.Linq;
using com.ootii.Messages;
using NodeCanvas.StateMachines;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Host;
using RensaNix.CatRun.Map;
using RensaNix.CatRun.Procedure.Main;
using RensaNix.CatRun.Role;
using UnityEngine;
using RensaNix.CatRun.UI;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    /// <summary>
    /// A battle in "Main", reached as a new game reaches it: the level's procedure is sent into the
    /// battle's entry state with the monsters to fight, and runs until the player's first turn.
    /// </summary>
    public abstract class BattleTest : EngineTest
    {
        protected GameHost Host;
        protected FSMOwner Procedure;
        protected BattleManager Battle;
        protected PlayerEntity Player;
        protected EnemyEntity Enemy;

        /// <summary>
        /// The current state name of the procedure's behaviour, compared against names such as
        /// BattlePlayerTurn throughout.
        /// </summary>
        protected string State => Procedure.behaviour.currentStateName;

        /// <summary>classAbility: the new game's class and active ability button, e.g. Class1Ability0.</summary>
        protected void StartBattle(string classAbility = "Class0Ability0", params int[] monsters) =>
            StartBattle(classAbility, null, monsters);

        /// <summary>beforeBattle runs on the map, before the battle starts.</summary>
        protected void StartBattle(string classAbility, System.Action beforeBattle, params int[] monsters)
        {
            PlayerPrefs.SetInt("SelectLanguageHide", 1);
            Host = new GameHost();
            Host.Start();
            Host.Execute("click ButtonNewGame");
            Host.Execute("click " + classAbility);
            Host.Execute("click Go");
            // The managers and entities below are fetched only after this 3 s wait that follows
            // the clicks.
            Host.Wait(3);
            Procedure = GameManagerEntry.GetManager<MainProcedureManager>().ProcedureOwner;
            Battle = GameManagerEntry.GetManager<BattleManager>();
            Player = Battle.PlayerEntity;
            Enemy = Battle.EnemyEntity;
            // beforeBattle runs after the entities are captured but before ContinueMonsters is
            // filled and the battle state starts, so it can change data the battle reads when it
            // begins.
            beforeBattle?.Invoke();
            GameDef.Get.ContinueMonsters.Clear();
            // With no monsters given, a single monster with id 1 is fought. For example,
            // StartBattle() fights [1], while StartBattle("Class0Ability0", 1, 2) fights [1, 2].
            GameDef.Get.ContinueMonsters.AddRange(monsters.Length > 0 ? monsters : new[] { 1 });
            // Starting the behaviour at BattleStart enters the battle directly from wherever the
            // map procedure stands.
            Procedure.behaviour.Start(Procedure.behaviour.GetState("BattleStart"));
            WaitForTurn();
        }

        /// <summary>Waits until the player can act, or the battle has ended.</summary>
        protected void WaitForTurn()
        {
            // At most 60 polls of 0.5 s, 30 s of game time. The loop stops early once the state is
            // BattlePlayerTurn and the player's controller is active.
            for (int i = 0; i < 60 && !(State == "BattlePlayerTurn" && Player.BattlePlayerController.ActiveController); i++)
            {
                // A state outside the Battle names, or BattleLose or BattleWin, ends the wait
                // immediately.
                if (!State.StartsWith("Battle") || State == "BattleLose" || State == "BattleWin") return;
                Host.Wait(0.5f);
            }
        }

        /// <summary>
        /// Each string is one line of the host's screen dump, in the "Name: text" form the asserts
        /// compare against.
        /// </summary>
        protected List<string> Screen() => Host.Execute("screen").ToList();

        /// <summary>Taps a hand die as the player does.</summary>
        protected void ClickHand(DiceEntity dice)
        {
            // The die is clicked through the name of its hand card's root object. The 1.5 s wait
            // gives the game time to react before the caller asserts.
            Host.Execute("click " + dice.UIHandDice.Root.name);
            Host.Wait(1.5f);
        }

        /// <summary>Plays the player's turn with its first dice and confirms, then waits until the player's next turn or the end.</summary>
        protected void PlayRound(int dice = 2)
        {
            // ToList copies the chosen dice first, so clicks that move dice to the site don't
            // change the sequence being walked.
            foreach (DiceEntity hand in Player.HandDices.Take(dice).ToList()) ClickHand(hand);
            Host.Execute("click ButtonConfirm");
            Host.Wait(0.5f);
            WaitForTurn();
        }
    }

    public class BattleTests : BattleTest
    {
        [Fact]
        public void Start_GivesTheEnemyItsMonsterState_ShowsTheBattle_AndBindsThePlayersControls()
        {
            // The default battle fights monster 1, whose 12/12 HP shows at the first player turn
            // along with round 1 and a five-die hand.
            StartBattle();
            List<string> screen = Screen();
            Assert.Equal("BattlePlayerTurn", State);
            Assert.Contains("EnemyHpText: 12/12", screen);
            Assert.Contains("TextRound: Round 1", screen);
            Assert.Contains("TextStage: Your turn", screen);
            Assert.Equal(5, Player.HandDices.Count);
            Assert.True(Player.HandDices.All(dice => dice.UIHandDice.OnClick != null));
            // No run-away button here; in the UI tests it is clicked when the pack holds item 11.
            Assert.Null(Host.Find("ButtonRunaway"));
        }

        [Fact]
        public void PlayerTurn_ClickedDiceGoToTheSite_TheTotalShows_AndConfirmEndsTheTurn()
        {
            StartBattle();
            DiceEntity dice = Player.HandDices[0];
            ClickHand(dice);
            Assert.Contains(dice, Player.SiteDices);
            Assert.Contains("PlayerTotalPointText: " + Player.TotalPoint, Screen());
            Assert.Contains("PlayerDicePoint1: " + dice.Point, Screen());
            // A card hidden and shown again before the next physics step stays shown
            UIHandDiceInfo card = Player.HandDices[0].UIHandDice;
            card.Show(false);
            card.Show(true);
            Host.Wait(0.5f);
            Assert.True(card.IsVisible());

            // Only 0.1 s passes after confirming, so the state is read right after the turn has
            // ended.
            Host.Execute("click ButtonConfirm");
            Host.Wait(0.1f);
            Assert.NotEqual("BattlePlayerTurn", State);
            Assert.False(Player.BattlePlayerController.ActiveController);
        }

        [Fact]
        public void Round_TheEnemyPlays_TheLoserTakesTheAttack_AndTheNextRoundTheEnemyGoesFirst()
        {
            StartBattle();
            int rounds = 0;
            // Counts UpdateBattleRound messages over the whole run; exactly one is expected as the
            // battle goes from round 1 to round 2.
            MessageDispatcher.AddListener("UpdateBattleRound", _ => rounds++);
            // +50 on the enemy's total point makes the enemy win the compare, so the player takes
            // the attack.
            Enemy.RoleState.GetAttribute(AttributeName.TotalPointPlusMinus).AddModifier(ModifierType.Round, new AttributeModifier(50));
            // HP and armor are summed because the damage may come out of either.
            int playerHpAndArmor = Player.RoleState.Hp + Player.RoleState.Armor;
            var states = new List<string>();
            ClickHand(Player.HandDices[0]);
            Host.Execute("click ButtonConfirm");
            // 100 samples 0.2 s apart (20 s) record each new state name once, in order, for the
            // sequence checked at the end.
            for (int i = 0; i < 100; i++)
            {
                if (states.LastOrDefault() != State) states.Add(State);
                Host.Wait(0.2f);
            }

            Assert.True(playerHpAndArmor - Player.RoleState.Hp - Player.RoleState.Armor >= Enemy.RoleState.Attack);
            Assert.Contains("PlayerHpText: " + Player.RoleState.Hp + "/" + Player.RoleState.MaxHp, Screen());
            Assert.Equal(2, Battle.RoundCount);
            Assert.Equal(1, rounds);
            // The fifth and sixth entries show round 2 running BattleEnemyTurn before
            // BattlePlayerTurn, while in round 1 the player acted first.
            Assert.Equal(new[] { "BattlePlayerTurnEnd", "BattleEnemyTurn", "BattleCompare", "BattleRoundStart", "BattleEnemyTurn", "BattlePlayerTurn" },
                states.Take(6));
        }

        [Fact]
        public void Win_ShowsTheRewards_ThenLeavesTheBattle()
        {
            StartBattle();
            // The enemy at 1 HP and +50 on the player's total let the player win the first
            // compare, so one round ends the fight.
            Enemy.RoleState.InitState(1);
            Player.RoleState.GetAttribute(AttributeName.TotalPointPlusMinus).AddModifier(ModifierType.Round, new AttributeModifier(50));
            PlayRound();
            Assert.Equal("BattleWin", State);
            Assert.Contains("TextInfo: Choose a reward", Screen());

            Host.Execute("click ButtonClose");
            Host.Wait(2);
            // After the rewards are closed, the procedure has left every Battle state and the
            // battle form is gone.
            Assert.False(State.StartsWith("Battle"));
            Assert.Null(Host.Find("UIFormBattle"));
            Assert.Empty(Battle.BattleMonsters);
        }

        [Fact]
        public void Win_AgainstTwoMonsters_FightsTheSecondAfterTheFirst()
        {
            // Two monsters: beating monster 1 must bring monster 2 in at 20/20 HP, with the round
            // count back at 1.
            StartBattle("Class0Ability0", 1, 2);
            Enemy.RoleState.InitState(1);
            Player.RoleState.GetAttribute(AttributeName.TotalPointPlusMinus).AddModifier(ModifierType.Round, new AttributeModifier(50));
            PlayRound();
            Assert.Equal("BattlePlayerTurn", State);
            Assert.Contains("EnemyHpText: 20/20", Screen());
            Assert.Equal(1, Battle.RoundCount);
        }

        [Fact]
        public void Loss_WaitsForConfirmDie_ThenGoesToTheDeathWindow()
        {
            StartBattle();
            // The player at 1 HP, and the enemy with +50 attack and +50 total: the enemy wins the
            // compare and its hit empties the player's HP.
            Player.RoleState.InitState(1);
            Enemy.RoleState.GetAttribute(AttributeName.Attack).AddModifier(ModifierType.Equipment, new AttributeModifier(50));
            Enemy.RoleState.GetAttribute(AttributeName.TotalPointPlusMinus).AddModifier(ModifierType.Round, new AttributeModifier(50));
            PlayRound();
            Assert.Equal("BattleLose", State);
            // The confirm-die button is looked up only after 2 s in BattleLose.
            Host.Wait(2);
            Assert.NotNull(Host.Find("ButtonConfirmDie"));

            Host.Execute("click ButtonConfirmDie");
            Host.Wait(1);
            Assert.False(State.StartsWith("Battle"));
            Assert.False(Battle.IsInBattle);
        }

        [Fact]
        public void Fatigue_DrawingFromAnEmptyDeckCostsOneMoreHpEachTime()
        {
            StartBattle();
            // An empty deck plus one die tossed from the hand means the round start below has to
            // draw from the empty deck.
            Player.CardDeck.Reset(new List<DiceEntity>());
            Player.RemoveHandDice(Player.HandDices[0], DiceEntity.DiceConsumeType.Toss);
            // OnRoundStart runs as a coroutine on the battle manager, and the 1 s wait lets it
            // finish before HP is read.
            Battle.StartCoroutine(Player.OnRoundStart(2));
            Host.Wait(1);
            // From 30 HP, the two fatigue draws cost 1 and then 2, leaving 30 - 1 - 2 = 27.
            Assert.Equal(30 - 1 - 2, Player.RoleState.Hp);
        }
    }
}

namespace RensaNix.CatRun.Tests
{
    /// <summary>The rules of effects on a role's state: armor, damage factors, defense, true effects, crits, round modifiers.</summary>
    public class BattleRuleTests
    {
        /// <summary>
        /// The second argument, 20, is the starting HP that the asserts below count down from; only
        /// armor and crit vary between tests.
        /// </summary>
        private static RoleState Role(int armor = 0, float crit = 0) => new RoleState("Role", 20, 5, crit, armor, 2, -0.5f);

        [Fact]
        public void PhysicalDamage_ArmorTakesItFirst_ThenHp_AndAHealPassesUnchanged()
        {
            RoleState role = Role(3);
            // With 3 armor, -5 takes all 3 armor and 2 HP, leaving armor 0 and HP 20 - 2 = 18, and
            // the full -5 is returned.
            Assert.Equal(-5, role.TakePhysicalEffect(-5));
            Assert.Equal((0, 18), (role.Armor, role.Hp));
            // A positive effect is a heal and goes to HP: 18 + 1 = 19.
            role.TakePhysicalEffect(1);
            Assert.Equal(19, role.Hp);
        }

        [Fact]
        public void DamageFactors_DealtAndTakenMultiply_AndDefendingHalvesTheDamage()
        {
            RoleState attacker = Role(), defender = Role();
            // The 0.5 in the modifier's second argument raises the damage dealt by half: -4 × 1.5
            // = -6.
            attacker.GetAttribute(AttributeName.PhysicalDamage).AddModifier(ModifierType.Round, new AttributeModifier(0, 0.5f, 1));
            Assert.Equal(-6, attacker.EvaluateCastEffect(-4));
            // Adding DefenseDamageTaken to the taken factor halves the damage: -6 becomes -3, and
            // -7 (that is, -3.5) comes out as -4.
            defender.GetAttribute(AttributeName.PhysicalDamageTaken).AddModifier(ModifierType.Round, new AttributeModifier(0, defender.DefenseDamageTaken, 1));
            Assert.Equal(-3, defender.EvaluatePhysicalEffect(-6));
            Assert.Equal(-4, defender.EvaluatePhysicalEffect(-7));
        }

        [Fact]
        public void TrueEffect_IgnoresArmorAndFactors_AndNegativeHeals()
        {
            RoleState role = Role(3);
            // A taken-damage modifier and 3 armor are both in place, yet TakeTrueEffect(4) removes
            // 4 HP, leaving armor 3 and HP 20 - 4 = 16; a positive true effect damages.
            role.GetAttribute(AttributeName.PhysicalDamageTaken).AddModifier(ModifierType.Round, new AttributeModifier(0, 1));
            Assert.Equal(-4, role.TakeTrueEffect(4));
            Assert.Equal((3, 16), (role.Armor, role.Hp));
            // A true heal of 10 from 16 HP returns only 4, the amount that fits under the 20
            // maximum.
            Assert.Equal(4, role.TakeTrueEffect(-10));
        }

        [Fact]
        public void RoundModifiers_EndWithTheRound_UnlessGivenMoreRounds()
        {
            RoleState role = Role();
            RoleAttribute attack = role.GetAttribute(AttributeName.Attack);
            // After the first EndRoundModifiers, the +1 and +10 are gone and attack is 5 + 100 +
            // 1000 = 1105. After the second, the +100 goes too, leaving 1005. The equipment
            // modifier stays throughout.
            attack.AddModifier(ModifierType.Round, new AttributeModifier(1));
            attack.AddModifier(ModifierType.Round, new AttributeModifier(10, 0, 1));
            attack.AddModifier(ModifierType.Round, new AttributeModifier(100, 0, 2));
            attack.AddModifier(ModifierType.Equipment, new AttributeModifier(1000));
            role.EndRoundModifiers();
            Assert.Equal(1105, role.Attack);
            role.EndRoundModifiers();
            Assert.Equal(1005, role.Attack);
        }

        [Fact]
        public void Crit_NeverAtNoChance_AlwaysAtFullChance_AndTheChanceGrowsUntilACrit()
        {
            // Chance 0 never crits and chance 1 always does, which makes these two rolls
            // deterministic.
            Assert.False(Role(crit: 0).CritCalc.Roll());
            Assert.True(Role(crit: 1).CritCalc.Roll());
            CritCalc calc = Role(crit: 0.2f).CritCalc;
            // The starting chance for a 0.2 crit lies between 0.01 and 0.2. A miss doubles it and
            // a crit leaves it unchanged; for example, 0.05 becomes 0.1 after a miss.
            float first = calc.CurrentCrit;
            Assert.InRange(first, 0.01f, 0.2f);
            bool isCrit = calc.Roll();
            Assert.Equal(isCrit ? first : 2 * first, calc.CurrentCrit, 4);
        }
    }
}
