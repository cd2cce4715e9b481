/*
 * Battle UI tests that start with a pack filled on the map before the battle. They cover
 * long-press tips on roles and dice, the role forms' texts, the option menu, dice loader colors,
 * battle items, running away and the confirm-die button. BattleUITest adds the items through
 * StartBattle's beforeBattle hook. Its HoldTip raises a long-press gesture, collects the tip lines
 * from the screen, releases, and checks that no tip remains.
 */
using System.Linq;
using DigitalRubyShared;
using I2.Loc;
using NodeCanvas.StateMachines;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Christina;
using RensaNix.CatRun.Map;
using RensaNix.CatRun.Map.GameFramework.Pool;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.UI;
using RensaNix.CatRun.Utility;
using UnityEngine;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    /// <summary>A battle whose pack holds the given items when it starts.</summary>
    public abstract class BattleUITest : BattleTest
    {
        /// <summary>
        /// Looked up through GameManagerEntry on each access rather than stored.
        /// </summary>
        protected PackListUIManager Pack => GameManagerEntry.GetManager<PackListUIManager>();

        protected void StartWithItems(int monster, params int[] items) => StartWithItems(monster, null, items);

        protected void StartWithItems(int monster, System.Action beforeBattle, params int[] items)
        {
            // Items are added inside beforeBattle so the pack already holds them when the battle
            // starts; the caller's own hook runs after the items are added.
            StartBattle("Class0Ability0", () =>
            {
                var dataManager = GameManagerEntry.GetManager<DataManager>();
                foreach (int id in items) Pack.AddItem(dataManager.ItemCache[id]);
                beforeBattle?.Invoke();
            }, monster);
        }

        /// <summary>The tips board shown while the finger holds the object; none is left once it lets go.</summary>
        protected string HoldTip(string name)
        {
            // The gesture component is driven directly with Began and Ended rather than by a
            // simulated finger.
            var press = Host.Find(name).GetComponent<LongPressGestureRecognizerComponentScript>();
            press.Raise(GestureRecognizerState.Began);
            // Any line containing "TipsBoard: " counts, so PassiveTipsBoard and DiceTipsBoard
            // lines are included; with none, the result is the empty string.
            string shown = string.Join("\n", Screen().Where(line => line.Contains("TipsBoard: ")));
            press.Raise(GestureRecognizerState.Ended);
            // A tip still shown after release fails the calling test here.
            Assert.DoesNotContain(Screen(), line => line.Contains("TipsBoard"));
            return shown;
        }
    }

    public class BattleUITests : BattleUITest
    {
        [Fact]
        public void Tips_HoldingARoleOrADieShowsItsTip_LettingGoHidesIt()
        {
            StartWithItems(1);
            // The Attack and Armor tips format the role's current value into the localized text.
            Assert.Equal("TipsBoard: " + string.Format(ScriptLocalization.CodeText_BattleTips.Attack_Desc, Player.RoleState.Attack),
                HoldTip("UIFormPlayer/Attack"));
            Assert.Equal("TipsBoard: " + string.Format(ScriptLocalization.Get("CodeText/BattleTips/Armor_Desc"), Player.RoleState.Armor),
                HoldTip("UIFormPlayer/Armor"));
            Assert.Equal("TipsBoard: " + ScriptLocalization.CodeText_BattleTips.Hp_Desc, HoldTip("UIFormEnemy/Hp"));
            Assert.Equal("TipsBoard: " + ScriptLocalization.CodeText_BattleTips.TotalPoint_Desc, HoldTip("UIFormPlayer/TotalPointRoot/TotalPoint"));
            Assert.Equal("TipsBoard: " + string.Format(ScriptLocalization.CodeText_BattleTips.CardDeck_Desc, Player.CardDeck.Count()),
                HoldTip("UIFormPlayer/CardDeck"));
            // Only the text before the first '{' is compared, because the rest of the localized
            // string holds formatted values.
            Assert.StartsWith("TipsBoard: " + ScriptLocalization.CodeText_BattleTips.Crit_Desc.Split('{')[0], HoldTip("CritTips"));
            Assert.StartsWith("PassiveTipsBoard: " + ScriptLocalization.CodeText_BattleTips.Passive_OnOff_Enable, HoldTip("PlayerPassive1"));

            DiceEntity dice = Player.HandDices[0];
            string[] lines = dice.DiceAbility.RuntimeAbility.GetFullDescriptions();
            // A die whose ability has no description lines shows no tip at all, so the expectation
            // is the empty string.
            string expected = lines.Length == 0 ? "" : "DiceTipsBoard: " + string.Join("\n", lines);
            Assert.Equal(expected, HoldTip(dice.UIHandDice.Root.name));
            ClickHand(dice);
            // Once the die is on the site, its site slot shows the same tip as its hand card did.
            Assert.Equal(expected, HoldTip("UIFormPlayer/SiteDiceBar/SiteDice1"));
            // After a hold through the host command, no tip line may remain on the screen.
            Host.Execute("hold UIFormPlayer/Attack");
            Assert.DoesNotContain(Screen(), line => line.Contains("TipsBoard"));
        }

        [Fact]
        public void RoleForms_FollowTheAttributes_AndTheRound()
        {
            StartWithItems(1);
            Player.RoleState.GetAttribute(AttributeName.Attack).AddModifier(ModifierType.Equipment, new AttributeModifier(3));
            // The attack change spawns exactly one AttackEffect from the pool.
            Assert.Single(GameManagerEntry.GetManager<PoolManager>().GetSpawnedItems("AttackEffect"));
            Player.RoleState.GetAttribute(AttributeName.Armor).AddModifier(ModifierType.Equipment, new AttributeModifier(4));
            Enemy.RoleState.InitState(5);
            Battle.RoundCount = 7;
            // The forms are read only after 1.1 s has passed since the changes.
            Host.Wait(1.1f);

            var screen = Screen();
            Assert.Equal("TextAttack: " + Player.RoleState.Attack, screen.First(line => line.StartsWith("TextAttack")));
            Assert.Equal("TextArmor: " + Player.RoleState.Armor, screen.First(line => line.StartsWith("TextArmor")));
            Assert.Contains("EnemyHpText: 5/" + Enemy.RoleState.MaxHp, screen);
            Assert.Contains("TextRound: Round 7", screen);
        }

        [Fact]
        public void MenuButton_ATapOpensTheOptionMenu_TheNextClosesIt()
        {
            StartWithItems(1);
            Host.Execute("click BattleMenu");
            Assert.Contains("OptionMenuText: Options", Screen());
            // The same button clicked a second time closes the menu it opened.
            Host.Execute("click BattleMenu");
            Assert.DoesNotContain("OptionMenuText: Options", Screen());
        }

        [Fact]
        public void Dice_ShowTheirLoaderSlot_ByColor_AndInTheTextOfAnAbilityThatNamesIt()
        {
            // Every die carries ability 17, which sends a die of the second slot back: its text names the slot.
            StartWithItems(1, () =>
            {
                RoleState role = GameManagerEntry.GetManager<ChristinaManager>().Player;
                // Clearing first leaves ability 17 as the role's only dice ability.
                role.DiceAbilities.Clear();
                role.AddDiceAbility(DiceAbility.Create(DiceAbility.AttachType.Equip, 17, new[] { 1f, 1f }, 20));
            });
            var colors = GameManagerEntry.GetManager<BattleConfig>().CardParticleColors;
            // Reads the start color of the dianshu_light/main particle system under a die's
            // object.
            Color LightOf(Transform dice) => dice.RecursiveFind("dianshu_light/main").GetComponent<ParticleSystem>().main.startColor.color;
            foreach (DiceEntity hand in Player.HandDices)
                Assert.Equal(colors[(int)hand.LoaderType], LightOf(hand.UIHandDice.Root));
            // Localized name under key DiceLoaderType_1, looked for in the die's tip text.
            string slot = ScriptLocalization.Get("Data/DiceLoader/DiceLoaderType_1");
            DiceEntity dice = Player.HandDices[0];
            Assert.Contains(slot, HoldTip(dice.UIHandDice.Root.name));

            ClickHand(dice);
            Assert.Equal(colors[(int)dice.LoaderType], LightOf(Host.Find("UIFormPlayer/SiteDiceBar/SiteDice1").transform));
            Assert.Contains(slot, HoldTip("UIFormPlayer/SiteDiceBar/SiteDice1"));
        }

        [Fact]
        public void Item3502_RaisesTheEnemysTotalPoint_AndIsSpent()
        {
            StartWithItems(1, 3502);
            Host.Execute("click BattleItem1");
            Host.Wait(1);
            // The enemy's TotalPointPlusMinus starts at 0, as the out-of-turn test checks, so the
            // item has added 2.
            Assert.Equal(2, Enemy.RoleState.GetAttribute(AttributeName.TotalPointPlusMinus).CurrentValue);
            Assert.Contains("EnemyTotalPointText: " + Enemy.TotalPoint, Screen());
            // The only copy in the pack is used up.
            Assert.False(Pack.HasItems(3502, 1));
        }

        [Fact]
        public void Item3601_FillsThePlayersHand()
        {
            StartWithItems(1, 3601);
            ClickHand(Player.HandDices[0]);
            // Two dice leave the hand first, so a hand count above the one read next shows that
            // the item added dice.
            ClickHand(Player.HandDices[0]);
            int hand = Player.HandDices.Count;
            Host.Execute("click BattleItem1");
            Host.Wait(2);
            Assert.True(Player.HandDices.Count > hand);
            // Every die in the refilled hand must also be visible, not just counted.
            Assert.All(Player.HandDices, dice => Assert.True(dice.UIHandDice.IsVisible()));
        }

        [Fact]
        public void Item3602_MakesTheEnemyDiscard()
        {
            // The monster gets more cards than it draws in its first round, so that its deck holds some.
            StartWithItems(2, () => GameManagerEntry.GetManager<DataManager>().MonsterCache[2].CardPointDatas
                .Add(new CardPointData { Point = 5, Amount = 4 }), 3602);
            // The deck is checked to hold at least 2 so that a drop of exactly two can be seen.
            int deck = Enemy.CardDeck.Count();
            Assert.True(deck >= 2);
            Host.Execute("click BattleItem1");
            Host.Wait(1);
            Assert.Equal(deck - 2, Enemy.CardDeck.Count());
            // The last TextAmount line on the screen is taken as the enemy's deck counter.
            Assert.Equal("TextAmount: " + Enemy.CardDeck.Count(), Screen().Last(line => line.StartsWith("TextAmount")));
        }

        [Fact]
        public void Item_OutsideThePlayersTurn_StaysUnused()
        {
            StartWithItems(1, 3502);
            // Confirm ends the player's turn, so the item click that follows falls outside it.
            Host.Execute("click ButtonConfirm");
            Host.Wait(0.1f);
            Host.Execute("click BattleItem1");
            Host.Wait(1);
            Assert.True(Pack.HasItems(3502, 1));
            Assert.Equal(0, Enemy.RoleState.GetAttribute(AttributeName.TotalPointPlusMinus).CurrentValue);
        }

        [Fact]
        public void EscapeItem_RunningAwaySpendsOneOfThem_AndLeavesTheBattle()
        {
            // Two escape items: afterwards HasItems(11, 1) holds but HasItems(11, 2) doesn't, so
            // exactly one was spent.
            StartWithItems(1, 11, 11);
            Host.Execute("click ButtonRunaway");
            Host.Wait(1);
            Assert.False(State.StartsWith("Battle"));
            Assert.False(Battle.IsInBattle);
            Assert.True(Pack.HasItems(11, 1));
            Assert.False(Pack.HasItems(11, 2));
        }

        [Fact]
        public void ConfirmDie_IsSentOnce_AfterSeveralBattles()
        {
            StartWithItems(1);
            UIFormPlayerController controller = Battle.UIFormBattle.UIFormPlayerController;
            // The player is bound twice on purpose; the click must still send one ConfirmDie, or
            // the machine below would reach Twice.
            controller.BindPlayer(Player);
            controller.BindPlayer(Player);
            controller.ShowConfirmDieButton(true);
            // A bare FSM replaces the procedure's behaviour, so the number of ConfirmDie events
            // shows as Waiting, Once or Twice.
            var fsm = new FSM();
            FSMState waiting = fsm.AddState("Waiting");
            FSMState once = fsm.AddState("Once");
            waiting.OnEvent("ConfirmDie", once);
            once.OnEvent("ConfirmDie", fsm.AddState("Twice"));
            Procedure.behaviour = fsm;
            fsm.Start(waiting);

            Host.Execute("click ButtonConfirmDie");
            Assert.Equal("Once", fsm.currentStateName);
        }

        [Fact]
        public void Tips_OfADisabledTipsComponent_DoNotShow()
        {
            StartWithItems(1);
            Host.Find("UIFormPlayer/Attack").GetComponent<UITipsAttack>().enabled = false;
            // With the tips component disabled, HoldTip finds no tip lines and returns the empty
            // string.
            Assert.Equal("", HoldTip("UIFormPlayer/Attack"));
        }
    }
}
