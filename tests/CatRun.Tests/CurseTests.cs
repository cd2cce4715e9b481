/*
 * Plays hard and endless modes through the host and the helpers brought in from MapTests by the
 * static using. The tests cover curse choice, the curses' effects on the map dice, money, items,
 * prices and the board, their saving with the run, and the faith panel's levels. Two tests
 * simulate a restart by resetting the frame loop and reloading PlayerPrefs, then continue from a
 * new menu to check what was saved.
 */
using Newtonsoft.Json;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.GameFramework.Christina;
using RensaNix.CatRun.GameFramework.LoadSave;
using RensaNix.CatRun.Host;
using RensaNix.CatRun.Item.Equipment;
using RensaNix.CatRun.Map;
using RensaNix.CatRun.Role;
using UnityEngine;
using Xunit;
using static RensaNix.CatRun.Tests.MapTests;

namespace RensaNix.CatRun.Tests
{
    /// <summary>Hard and endless modes: the curses and the faith panel, whose levels the role gets.</summary>
    public class CurseTests : EngineTest
    {
        [Fact]
        public void HardMode_ChoosesTheLevelsCurses_WhichActAndAreSavedWithTheRun()
        {
            GameHost host = NewRun(mode: 1, hardLevel: 1);
            Assert.Equal("Hard 1: choose 1 more curses.", TextOf(host, "CurseSelectUI/Panel/Title"));
            Assert.Equal("The map dice always shows 1.", TextOf(host, "Curses/Curse0"));
            Run(host, "click Curses/Curse0", "wait 1");
            // Once chosen, the curse fixes the map dice at 1.
            Assert.Equal(1, ThePlayer.ThrowDice());
            Press(host, "Moving/Curses");
            Assert.Equal("The map dice always shows 1.\n", TextOf(host, "ToolTip/Body"));

            // After the restart, continuing from the menu must bring the run back with the curse
            // still acting.
            FrameLoop.Reset();
            PlayerPrefs.Reload();
            host = StartMenu();
            Run(host, "click ButtonContinue", "wait 2.5");
            Assert.Equal("Idle", Fsm.currentStateName);
            Assert.Equal(1, ThePlayer.ThrowDice());
            // Cleaning the curses must also empty the curse ids saved for hard level 1 in the
            // Unlock entry.
            GameDef.Get.CurseIns.CleanCurses();
            Assert.Empty(JsonConvert.DeserializeObject<UnlockInfo>(PlayerPrefs.GetString("Unlock")).Curses.HardLevel[1].CursesIds);
        }

        [Fact]
        public void HardMode_ACurseChosenAtTheLevelsStart_ActsOnTheBoardLaidAfter()
        {
            GameHost host = NewRun(mode: 1, hardLevel: 3);
            // Curse 14's parameter is changed before any curse is chosen; the board built after
            // the choice must then hold 2 or 6 in that node's first event parameter.
            GameDef.Get.CurseIns.Curses[14].Params = new[] { 100 };
            Run(host, "click Curses/Curse4", "click Curses/Curse4", "click Curses/Curse4", "wait 1");
            Assert.Contains(Manager<BoardManager>().LevelData.Pathmap[0].Nodes[1].nodeEvent.otherParams[0], new[] { 2, 6 });
        }

        [Fact]
        public void MoveCurses_AllAct_AndEachHookChangesItsResult()
        {
            GameHost host = NewRun();
            Save.Unlock.Cmode = (int)Mode.Hard;
            Save.Unlock.HardLevel = 1;
            // Hard level 1's curse ids are written straight into the save, with id 4 listed twice,
            // before LoadRun.
            Save.Unlock.Curses = new CurseSave { HardLevel = { new AnArray(), new AnArray { CursesIds = { 0, 2, 4, 4, 5, 7, 8, 15 } } } };
            Curse curse = GameDef.Get.CurseIns;
            curse.Curses[5].Params = new[] { 100 };
            curse.Curses[7].Params = new[] { 100 };
            Goto(host, "LoadRun");
            Run(host, "wait 1");
            // The first node's event is emptied and the treasure monster switched off before the
            // move.
            Manager<BoardManager>().LevelData.Pathmap[0].Nodes[1].nodeEvent.type = NodeEvent.Empty;
            GameDef.Get.TreasureMonster = 0;
            Manager<PackListUIManager>().AddItem(Manager<DataManager>().ItemCache[11]);
            Manager<EquipBarUIManager>().AddEquip(EquipmentEntity.Create(1001));

            Run(host, "click Moving/Go");
            // After one move, money is 2 × 2 below StartMoney and starve 2 below StartStarve, and
            // item 11 and equipment 1001 are gone.
            Assert.Equal(MapArchive.StartMoney - 2 * 2, ThePlayer.Money);
            Assert.False(Manager<PackListUIManager>().HasItems(11, 1));
            Assert.Null(Manager<EquipBarUIManager>().EquipExist(1001));
            Assert.Equal(MapArchive.StartStarve - 2, ThePlayer.Starve);
            // A gain of 10 adds only 5, and a shop price of 100 reads 150.
            ThePlayer.ChangeMoney(10);
            Assert.Equal(MapArchive.StartMoney - 4 + 5, ThePlayer.Money);
            Assert.Equal(150, Manager<ShopUIManager>().Price(100));
            Assert.Equal(1, Manager<BoardManager>().GetAdtLevel());
        }

        [Fact]
        public void CommonMode_HasNoCurses_AndStillCallsTheEndOfTheChoice()
        {
            NewRun();
            bool ended = false;
            // Without curses, the end callback is expected to have run by the time this call
            // returns.
            GameDef.Get.CurseIns.InitCursesWithSelectUI(() => ended = true);
            Assert.True(ended);
            Assert.False(GameDef.Get.CurseIns.IsMeetOut(10).Result);
        }

        [Fact]
        public void EndlessRound_OpensTheFaithPanel_AndARaisedLevelOutlivesARestart()
        {
            GameHost host = NewRun(mode: 2);
            Assert.Equal("Round 1: choose 1 more curses.", TextOf(host, "CurseSelectUI/Panel/Title"));
            Run(host, "click Curses/Curse0", "wait 1");
            // Far ahead of the faith levels, so every prayer succeeds.
            Save.Unlock.EndlessUpNewIns.LevelCount = 10;
            Goto(host, "GamePassed");
            Assert.Equal("Round 3", TextOf(host, "FaithUI/OpenNextRound"));
            Run(host, "wait 4.1");
            Assert.Equal("x5", TextOf(host, "Bg1/KilledBoss"));
            // Raising faith 0 to level 1 takes one of the boss kills: x5 becomes x4.
            Run(host, "click Ab0/B0");
            Assert.Equal("Level 1", TextOf(host, "Ab0/Bg0/Level"));
            Assert.Equal("x4", TextOf(host, "Bg1/KilledBoss"));
            Press(host, "Ab0/Bg0/AbIcon");
            Assert.Equal("Faith: HP", TextOf(host, "ToolTip/Title"));
            // OnPointerEnter is called directly with a null event to light the Ab1 icon.
            host.Find("Ab1/B1").GetComponent<FaithLight>().OnPointerEnter(null);
            Assert.NotNull(host.Find("Ab1/Light"));

            FrameLoop.Reset();
            PlayerPrefs.Reload();
            host = StartMenu();
            Run(host, "click ButtonContinue", "wait 2.5", "click TabFaith");
            // After the restart, the saved AbiLevel[0] is still 1 and the faith tab shows it.
            Assert.Equal(1, Save.Unlock.EndlessUpNewIns.AbiLevel[0]);
            Assert.Equal("Level 1", TextOf(host, "Ab0/Bg0/Level"));
        }

        [Fact]
        public void FaithLevels_GiveTheRoleWhatTheTipReads_InEndlessModeOnly()
        {
            GameHost host = StartMenu();
            Save.Unlock.Cmode = (int)Mode.Endless;
            // The Knight, whose attack no percent modifier scales.
            Run(host, "click ButtonNewGame", "click Class0Ability1", "click Go", "wait 2.5", "click Curses/Curse0", "wait 1");
            Save.Unlock.EndlessUpNewIns.LevelCount = 10;
            RoleState role = Manager<ChristinaManager>().Player;
            int attack = role.Attack, maxHp = role.MaxHp;
            Goto(host, "GamePassed");
            // Three clicks on Ab1/B1 and one on Ab0/B0 raise attack by 1 + 1 + 1 + 2 = 5 and max
            // HP by 5.
            Run(host, "wait 4.1", "click Ab1/B1", "click Ab1/B1", "click Ab1/B1", "click Ab0/B0");
            Assert.Equal(attack + 1 + 1 + 1 + 2, role.Attack);
            Assert.Equal(maxHp + 5, role.MaxHp);

            // Once the mode is switched to simple and the run reloaded, the faith bonuses are gone
            // and attack is back to its value from before the faith clicks.
            Save.Unlock.Cmode = (int)Mode.Simple;
            Goto(host, "LoadRun");
            Assert.Equal(attack, Manager<ChristinaManager>().Player.Attack);
        }
    }
}
