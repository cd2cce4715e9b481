/*
 * Plays whole runs of the Main scene through GameHost commands: a new game and a continued save,
 * map events, chests, the golden chest, the shop, level end, the last level, death, pass records,
 * tooltips and the story collection. The static helpers reach the live managers through
 * GameManagerEntry, the save through the LoadSave singleton and the player record through GameDef.
 * NewRun starts at the menu and clicks through class choice until the map waits for input, and
 * each test then edits the board or player directly and goes on with clicks and waits. Goto
 * restarts the main FSM in a named state, and Press raises a long press that has begun, which
 * opens tips.
 */
using System.Collections.Generic;
using System.Linq;
using DarkTonic.MasterAudio;
using DigitalRubyShared;
using NodeCanvas.StateMachines;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Christina;
using RensaNix.CatRun.GameFramework.LoadSave;
using RensaNix.CatRun.GameFramework.Template;
using RensaNix.CatRun.Host;
using RensaNix.CatRun.Item.Equipment;
using RensaNix.CatRun.Map;
using RensaNix.CatRun.Procedure.Main;
using RensaNix.CatRun.Role;
using TMPro;
using UnityEngine;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    /// <summary>The run in "Main" and the map's tips and story collection.</summary>
    public class MapTests : EngineTest
    {
        internal static LoadSave Save => SingletonBehaviour<LoadSave>.Instance;

        internal static T Manager<T>() where T : GameManagerComponent => GameManagerEntry.GetManager<T>();

        /// <summary>
        /// The main procedure's state machine; tests read currentStateName from it and restart it
        /// from a named state through Goto.
        /// </summary>
        internal static FSM Fsm => Manager<MainProcedureManager>().ProcedureOwner.behaviour;

        internal static Player ThePlayer => GameDef.Get.Player;

        /// <summary>
        /// ThePlayer is the player record kept in GameDef, while Hp is the live attribute on the
        /// role; tests change one and check what the other or the screen shows.
        /// </summary>
        internal static RoleAttribute Hp => Manager<ChristinaManager>().Player.GetAttribute(AttributeName.Hp);

        internal static GameHost StartMenu()
        {
            // The pref is written before the host starts, because EngineTest deletes every pref
            // before each test.
            PlayerPrefs.SetInt("SelectLanguageHide", 1);
            var host = new GameHost();
            host.Start();
            return host;
        }

        /// <summary>A new game of the Mage (class 2) in a mode, until the map waits for the first throw.</summary>
        internal static GameHost NewRun(int mode = 0, int hardLevel = 0)
        {
            GameHost host = StartMenu();
            // Mode and hard level go into the save before New Game is clicked, so the run is built
            // with them.
            Save.Unlock.Cmode = mode;
            Save.Unlock.HardLevel = hardLevel;
            // After wait 2.5 the scene change to Main is expected to be done, which the first map
            // test checks through the active scene name.
            Run(host, "click ButtonNewGame", "click Class1Ability1", "click Go", "wait 2.5");
            return host;
        }

        internal static void Run(GameHost host, params string[] lines)
        {
            // Commands run in order and their output is dropped; tests that need the output call
            // Execute themselves.
            foreach (string line in lines) host.Execute(line);
        }

        /// <summary>
        /// Gives null when no object of that name is on screen; an object found without a TMP_Text
        /// fails at .text.
        /// </summary>
        internal static string TextOf(GameHost host, string name) => host.Find(name)?.GetComponent<TMP_Text>().text;

        /// <summary>The procedure goes on from one of its states.</summary>
        internal static void Goto(GameHost host, string state)
        {
            // Start is handed the named state itself, not the FSM's start state, and the short
            // wait lets that state's entry run.
            Fsm.Start(Fsm.GetState(state));
            host.Execute("wait 0.1");
        }

        /// <summary>A long press that has begun and not ended yet.</summary>
        internal static void Press(GameHost host, string name) =>
            host.Find(name).GetComponent<LongPressGestureRecognizerComponentScript>().Raise(GestureRecognizerState.Began);

        /// <summary>Gives the first event node of level 0 the event of that id.</summary>
        internal static void SetFirstEvent(int eventId) =>
            Manager<BoardManager>().LevelData.Pathmap[0].Nodes[1].nodeEvent.otherParams = new[] { eventId };

        // ---------------------------------------------------------------- the run

        [Fact]
        public void NewGame_BuildsTheChosenClassWithTheSavedHpRewardsAndCells_AndTheBarFollowsIt()
        {
            GameHost host = NewRun();
            Assert.Equal("Main", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            Assert.Equal(2, Manager<ChristinaManager>().PlayerRole.ClassId);
            Assert.Equal(Save.PlayerInfo.CurrentHp, ThePlayer.Hp);
            // Three HP is taken straight off the attribute, and the Moving/Hp text must show the
            // player's Hp as it reads after that.
            Hp.CurrentValue -= 3;
            Assert.Equal(ThePlayer.Hp.ToString(), TextOf(host, "Moving/Hp"));
            // The first node becomes a shop, and the player gets 100 coins so cell 0 can be bought
            // there.
            Manager<BoardManager>().LevelData.Pathmap[0].Nodes[1].nodeEvent.type = NodeEvent.Shop;
            ThePlayer.Money = 100;
            Run(host, "click Moving/Go", "click RewardContainer/ShopCell0/Buy", "click ShopUI/Panel/Close");
            Manager<EquipBarUIManager>().AddEquip(EquipmentEntity.Create(1001));
            Manager<PackListUIManager>().AddItem(Manager<RensaNix.CatRun.Data.DataManager>().ItemCache[11]);
            // SaveNextLevel writes the save; the engine is then cleared and the prefs reread, so
            // continuing sees only what was stored.
            Save.SaveNextLevel();

            FrameLoop.Reset();
            PlayerPrefs.Reload();
            host = StartMenu();
            // Continue instead of New Game: the run should come back with base HP less the 3
            // taken, one reward, the added equipment and item, and the FSM in Idle.
            Run(host, "click ButtonContinue", "wait 2.5");
            Assert.Equal(Save.PlayerInfo.BaseHp - 3, ThePlayer.Hp);
            Assert.Single(Manager<ChristinaManager>().Player.RewardEntities);
            Assert.NotNull(Manager<EquipBarUIManager>().EquipExist(1001));
            Assert.True(Manager<PackListUIManager>().HasItems(11, 1));
            Assert.Equal("Idle", Fsm.currentStateName);
        }

        [Fact]
        public void FirstLevel_PlaysAnEvent_OpensAChestWhoseEquipmentIsWorn_AndAMonsterStartsABattle()
        {
            GameHost host = NewRun();
            // With TreasureMonster at 0 the chest gives its item; the chest test that sets it to
            // 100 gets a monster.
            GameDef.Get.TreasureMonster = 0;
            // Event 3 on the first node is expected to show its text and leave the player with 15
            // coins.
            SetFirstEvent(3);
            Run(host, "click Moving/Go");
            Assert.StartsWith("A lost coin purse lies in the grass.", TextOf(host, "DialogUI/Panel/Text"));
            Assert.Equal(15, ThePlayer.Money);

            Run(host, "click DialogUI/Panel/Next", "click Moving/Go");
            Assert.Equal("Wooden Sword", TextOf(host, "ShowItemUI/Panel/Items"));
            RoleAttribute attack = Manager<ChristinaManager>().Player.GetAttribute(AttributeName.Attack);
            // Attack is read before Take, so the test can see the worn equipment raise it.
            float unarmed = attack.CurrentValue;
            Run(host, "click Take");
            // At least the first TreasureCoins entry is added on top of the 15 coins from the
            // event.
            Assert.True(ThePlayer.Money >= 15 + GameDef.Get.TreasureCoins[0]);
            Assert.NotNull(Manager<EquipBarUIManager>().EquipExist(1001));
            Assert.True(attack.CurrentValue > unarmed);

            // The next node's monster starts a battle: the battle list holds monster 1 and the FSM
            // enters a Battle state.
            Run(host, "click Moving/Go");
            Assert.Equal(new List<int> { 1 }, GameDef.Get.ContinueMonsters);
            Assert.StartsWith("Battle", Fsm.currentStateName);
        }

        [Fact]
        public void Chest_GoClicks_AndTheChestWindowPlaysItsSoundOnShowing()
        {
            GameHost host = NewRun();
            GameDef.Get.TreasureMonster = 0;
            Run(host, "click Moving/Go", "click DialogUI/Panel/Next", "click Moving/Go", "wait 0.5");
            // Three clicks (Go, Next, Go) give only two Click sounds, so the dialog's Next plays
            // none, and the chest window adds Reward once it shows.
            Assert.Equal(new[] { "Click", "Click", "Reward" }, MasterAudio.PlayedSounds);
        }

        [Fact]
        public void Chest_HoldingAMonster_StartsABattleWithTheLevelsTreasureMonsters()
        {
            GameHost host = NewRun();
            GameDef.Get.TreasureMonster = 100;
            Run(host, "click Moving/Go", "click DialogUI/Panel/Next", "click Moving/Go");
            Assert.Equal("A monster jumps out of the chest!", TextOf(host, "DialogUI/Panel/Text"));
            Run(host, "click DialogUI/Panel/Next", "wait 0.1");
            // Opening the chest that held a monster brings TreasureCounter to 1.
            Assert.Equal(1, GameDef.Get.TreasureCounter);
            Assert.Equal(new List<int> { 1 }, GameDef.Get.ContinueMonsters);
            Assert.StartsWith("Battle", Fsm.currentStateName);
        }

        [Fact]
        public void GoldenChest_AsksItsPrice_StaysShutWhenDeclined_AndOpensWhenPaid()
        {
            GameHost host = NewRun();
            // At level 1 the restarted LevelStart builds a board whose next node is expected to be
            // a golden chest.
            ThePlayer.Level = 1;
            Goto(host, "LevelStart");
            Run(host, "click BuildUpUI/Panel/Exit", "wait 1", "click Moving/Go");
            Assert.Equal("Open the golden chest for 8 coins?", TextOf(host, "SelectUIGolden/Text"));
            Run(host, "click SelectUIGolden/No", "wait 0.1");
            // Declining leaves CurProperty at 0 and returns the FSM to Idle without opening the
            // chest.
            Assert.Equal(0, Manager<BoardManager>().CurProperty);
            Assert.Equal("Idle", Fsm.currentStateName);

            // Going back to the Chest state asks again; paying the 8 coins leaves 2, so the player
            // held 10 before.
            Goto(host, "Chest");
            Run(host, "click SelectUIGolden/Yes");
            Assert.Equal(2, ThePlayer.Money);
            Assert.Equal("A golden chest!", TextOf(host, "ShowItemUI/Panel/Title"));
            Assert.Equal("Dragon Scale", TextOf(host, "ShowItemUI/Panel/Items"));
        }

        [Fact]
        public void LevelEnd_AfterTheBattleAndTheShop_TellsTheStory_AndSavesTheNextLevel()
        {
            GameHost host = NewRun();
            GameDef.Get.TreasureMonster = 0;
            Run(host, "click Moving/Go", "click DialogUI/Panel/Next", "click Moving/Go", "click Take", "click Moving/Go");
            // Waits in 0.1 s steps, at most 200 of them, for the player's turn, then ends the
            // battle with the RunAway event.
            for (int i = 0; i < 200 && Fsm.currentStateName != "BattlePlayerTurn"; i++) host.Execute("wait 0.1");
            Manager<MainProcedureManager>().ProcedureOwner.SendEvent("RunAway");
            Run(host, "wait 1", "click Moving/Go");
            Assert.True(host.Find("ShopUI/Panel").activeSelf);
            Run(host, "click ShopUI/Panel/Close", "click Moving/Go");

            // Going on from the shop at the level's last node counts one pass and shows the
            // level's main event text.
            Assert.Equal(1, Save.Unlock.PlayerPassCount);
            Assert.StartsWith("The cat leaves the village at dawn.", TextOf(host, "MainEventUI/Panel/Text"));
            Run(host, "click MainEventUI/Panel/Next", "wait 0.5");
            // Next on the main event is expected to have recorded story 1000 in the unlock data.
            Assert.True(Save.Unlock.StoryCollectExist(1000));
            Assert.Equal("The cat takes a rest before the next level.", TextOf(host, "DialogUI/Panel/Text"));
            Run(host, "click DialogUI/Panel/Next", "wait 1");
            Assert.Equal(1, ThePlayer.Level);
            Assert.Equal(1, Manager<BoardManager>().LevelData.Id);
            // The next level must be stored under the Archive pref, not only held in memory.
            Assert.Contains("\"Level\":1", PlayerPrefs.GetString("Archive"));
            Assert.True(host.Find("BuildUpUI/Panel").activeSelf);
        }

        [Fact]
        public void LastLevel_PassesTheGame_ShowsItsRecord_AndStartsANewRunOnTheNextHardLevel()
        {
            // A mode 1 run; the 30 s wait gives the record a run time before the jump to the last
            // level.
            GameHost host = NewRun(mode: 1);
            Run(host, "wait 30");
            // Going to NextLevel from MaxLevel − 1 is expected to pass the game.
            ThePlayer.Level = GameDef.Get.MaxLevel - 1;
            Goto(host, "NextLevel");
            Run(host, "click MainEventUI/Panel/Next");
            Assert.Equal("Mage", TextOf(host, "BgContent/Name"));
            // Passing adds one pass record, and the record window shows the Mage class.
            Assert.Single(Save.Unlock.PassInfoList);
            Run(host, "click PassInfoUI/Panel/Go/Button", "wait 1");
            // Going on from the record raises the hard level to 1 and asks for one more curse
            // before the new run starts.
            Assert.Equal(1, Save.Unlock.HardLevel);
            Assert.Equal("Hard 1: choose 1 more curses.", TextOf(host, "CurseSelectUI/Panel/Title"));
            Run(host, "click Curses/Curse0", "wait 1");
            // Picking a curse starts the new run at level 0 with full base HP and the FSM in Idle.
            Assert.Equal(0, ThePlayer.Level);
            Assert.Equal(Save.PlayerInfo.BaseHp, ThePlayer.Hp);
            Assert.Equal("Idle", Fsm.currentStateName);

            // The new run's time starts at 0.
            Run(host, "wait 10");
            Hp.CurrentValue = 0;
            Run(host, "click Moving/Go");
            // The pattern accepts 10 to 19 s, so the 10 s waited in the new run counts and the 30
            // s of the old run does not.
            Assert.Matches(@"after 1\d s\.$", TextOf(host, "Info/OtherText"));
        }

        [Theory]
        [InlineData("Go", 0)]
        [InlineData("Hold", 2)]
        public void Death_ShowsTheRun_AndGoOrHoldLeadsOn(string exit, int level)
        {
            GameHost host = NewRun();
            ThePlayer.Level = 2;
            Goto(host, "LevelStart");
            Run(host, "click BuildUpUI/Panel/Exit", "wait 1");
            Manager<EquipBarUIManager>().AddEquip(EquipmentEntity.Create(1002));
            Hp.CurrentValue = 0;
            Run(host, "click Moving/Go");
            // Level 2 is shown to the player as level 3, because the death text counts levels from
            // 1.
            Assert.StartsWith("You fell on level 3, round 1, after", TextOf(host, "Info/OtherText"));
            // The one piece of equipment added is the single entry in the run's list.
            Assert.Equal(1, host.Find("Bg/Scroll View/Viewport/Content").transform.childCount);

            Run(host, "click Panel/Bg/" + exit, "wait 1.5");
            // The HoldAfterDead blackboard value records which of the two buttons was pressed.
            Assert.Equal(exit == "Hold", Manager<MainProcedureManager>().ProcedureOwner.blackboard.GetValue<bool>("HoldAfterDead"));
            // Only Hold, which keeps level 2, opens the build-up window, whose Exit must be
            // clicked before the map is idle.
            if (level > 0) Run(host, "click BuildUpUI/Panel/Exit", "wait 1");
            Assert.Equal(level, ThePlayer.Level);
            // Either way the player comes back with HP equal to the HP attribute's max value.
            Assert.Equal((int)Hp.MaxValue, ThePlayer.Hp);
            Assert.Equal("Idle", Fsm.currentStateName);
        }

        [Fact]
        public void DeathWindow_WritesHoldAfterDead_BeforeItsCallbackRuns()
        {
            GameHost host = NewRun();
            var blackboard = Manager<MainProcedureManager>().ProcedureOwner.blackboard;
            bool seen = false;
            // The callback reads the blackboard at the moment it runs, so seen is true only when
            // Hold was written before it.
            Manager<DeadInfoUIManager>().SetWindowActive(() => seen = blackboard.GetValue<bool>("HoldAfterDead"));
            Run(host, "click Panel/Bg/Hold");
            Assert.True(seen);
        }

        [Fact]
        public void PassRecords_ListTheModesClears_AndAnEquipmentSlotShowsItsTip()
        {
            GameHost host = NewRun();
            // A time of 3725 s is 1 h 2 min 5 s, so the record shows 01:02:05.
            Save.Unlock.PassInfoList.Add(new PassInfo
            {
                Mode = 0, Username = "Tom", Time = 3725, PlayerInfo = Save.PlayerInfo,
                Equips = new List<ArchiveEquipmentData> { new ArchiveEquipmentData { Id = 1002 } }
            });
            Save.Unlock.PassInfoList.Add(new PassInfo { Mode = 1, Username = "Hard", PlayerInfo = Save.PlayerInfo });
            Run(host, "click TabPass");
            Assert.Equal("Tom", TextOf(host, "BgContent/UserName"));
            // The mode 1 record is left out, so the list holds a single child.
            Assert.Equal(1, host.Find("PassInfoUI/Panel/Scroll View/Viewport/Content").transform.childCount);
            Assert.Equal("01:02:05", TextOf(host, "BgContent/Time"));
            // The HP shown is expected to be the base HP plus 5.
            Assert.Equal((Save.PlayerInfo.BaseHp + 5).ToString(), TextOf(host, "BgContent/Hp"));

            // A long press on slot 0 shows the tip of the record's equipment, and clicking Go
            // afterwards still leaves the FSM Idle.
            Press(host, "Equip/0");
            Assert.Equal("Leather Armor", TextOf(host, "EquipTip/Title"));
            Run(host, "click Moving/Go");
            Assert.Equal("Idle", Fsm.currentStateName);
        }

        // ---------------------------------------------------------------- tips and story collection

        [Fact]
        public void MapTips_ShowOnTheirObjects()
        {
            GameHost host = NewRun();
            // Each map widget fills the shared ToolTip on a long press.
            Press(host, "Moving/Money");
            Assert.Equal("Coins", TextOf(host, "ToolTip/Title"));
            Press(host, "Moving/Curses");
            Assert.Equal("No curses.", TextOf(host, "ToolTip/Body"));
            Press(host, "Moving/Rewards");
            Assert.Equal("Rewards won in battles show here.", TextOf(host, "ToolTip/Body"));
            Press(host, "Moving/BarImage");
            Assert.Equal("Progress", TextOf(host, "ToolTip/Title"));

            // Event 5 leaves a lasting event, EventContinue0, whose tip lists an HP loss of 1.
            SetFirstEvent(5);
            Run(host, "click Moving/Go", "click DialogUI/Panel/Next");
            Press(host, "EventContinue0");
            Assert.Equal("Lasting event", TextOf(host, "ToolTip/Title"));
            Assert.Contains("HP <color=#382C16>-1</color>", TextOf(host, "ToolTip/Body"));

            Run(host, "click TabRole");
            // The hold command's output holds the slot's tip, and a later screen no longer lists
            // it, so the tip closes once the hold ends.
            Assert.Contains("Body: Choose equipment for this slot.", host.Execute("hold 0Equip"));
            Assert.DoesNotContain("Body: Choose equipment for this slot.", host.Execute("screen"));
            // Passive slot 1 is still locked this early.
            Press(host, "1Passive");
            Assert.Equal("This passive slot opens on a later level.", TextOf(host, "ToolTip/Body"));
        }

        [Fact]
        public void ShopTip_TellsWhyACellCantBeBought()
        {
            GameHost host = NewRun();
            Manager<BoardManager>().LevelData.Pathmap[0].Nodes[1].nodeEvent.type = NodeEvent.Shop;
            // With the starting coins, one cell's Buy button is listed as not clickable.
            Run(host, "click Moving/Go", "wait 0.1");
            Assert.Contains("[Buy] (can't be clicked)", host.Execute("screen"));
            // Holding that Buy button explains the lack of coins and shows the cell's item tip
            // beside it.
            Press(host, "EquipGridContainer/ShopCell1/Buy");
            Assert.Equal("Not enough coins.", TextOf(host, "ToolTip/Body"));
            Assert.Equal("Lucky Charm", TextOf(host, "EquipTip/Title"));

            // Cell 0 costs exactly the starting coins, which leaves 0.
            Run(host, "click EquipGridContainer/ShopCell0/Buy");
            Assert.Equal(0, ThePlayer.Money);
            Assert.NotNull(Manager<EquipBarUIManager>().EquipExist(1001));
        }

        [Fact]
        public void StoryCollection_ListsTheCollectedStoriesOfAGroup()
        {
            GameHost host = NewRun();
            // With one story of six collected, only group 10 is listed, and its text shows the
            // collected story with its label and one locked entry.
            Save.Unlock.AddStoryCollect(1000);
            Run(host, "click TabStory");
            Assert.Equal("Stories found: 1/6", TextOf(host, "UnlockTip/Text"));
            Assert.NotNull(host.Find("Group10"));
            Assert.Null(host.Find("Group11"));
            Assert.Equal("Rice's stories\n\nThe cat leaves the village at dawn.(The start)\n\n\n<color=red>(LOCKED)</color>\n",
                TextOf(host, "Mask/Text"));
        }
    }
}
