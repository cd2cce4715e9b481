/*
 * Moves the player to the next level or ends the run, as a NodeCanvas action. OnInit caches the
 * player and the managers. OnExecute hides open windows, records the pass, and hands NextStep to
 * the main event window when EventManager returns an id other than -1. NextStep either finishes
 * through PassGame or raises Level, saves, and shows a rest dialog; that dialog leads to a
 * brightness lerp. The action stays running until one of these callback chains reaches End.
 */
using System;
using I2.Loc;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UniRx;
using UnityEngine;

namespace RensaNix.CatRun.Procedure.GameOver
{
    using Map;
    using GameFramework.LoadSave;
    using GameFramework.Template;

    public class NextLevel : ActionTask
    {
        private Player playerM;
        private BuildUpUIManager buildManager;
        private TabUIManager tabUIM;
        private EventManager eventM;
        private ControlUI3DCamera controlM;
        private ItemTipUIManager itemTipUIM;
        private DialogUIManager dialogUIM;
        private EquipBarUIManager equipUIM;
        private PackListUIManager packUIM;
        private MainEventUIManager mainUIM;
        private PassInfoUIManager passUIM;



        protected override string OnInit()
        {
            playerM = GameDef.Get.Player;
            tabUIM = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<TabUIManager>();
            eventM = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<EventManager>();
            itemTipUIM = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<ItemTipUIManager>();
            dialogUIM = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<DialogUIManager>();
            controlM = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<ControlUI3DCamera>();
            buildManager = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<BuildUpUIManager>();
            equipUIM = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<EquipBarUIManager>();
            packUIM = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<PackListUIManager>();
            mainUIM = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<MainEventUIManager>();
            passUIM = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<PassInfoUIManager>();
            return base.OnInit();
        }

        protected override void OnExecute()
        {
            tabUIM.CloseTab();
            passUIM.SetWindowNative();
            itemTipUIM.HideToolTip();
            SingletonBehaviour<LoadSave>.Instance.Unlock.PlayerPassCountPlus();
            // Level is read before NextStep increments it, so 0 here means the first level was
            // just left; the level 3 branch likewise fires when leaving level 3.
            if (playerM.Level == 0)
            {
                SteamUtils.UpdatePassFirstLevel();
            }
            else if (playerM.Level == 3)
            {
                SteamUtils.UnlockPassLevelMax();
            }
            int mainEventId = eventM.AddMainEventAfterLevel(playerM.Level);
            if (mainEventId != -1)
            {
                mainUIM.SetWindowActive(NextStep, mainEventId, true);
            }
            else
            {
                NextStep();
            }
        }

        private void PassGame()
        {

            GameDef.Get.CurseIns.CleanCurses();
            // PlusLevelCount runs here and on the normal path, so every exit from NextStep counts
            // one level.
            SingletonBehaviour<LoadSave>.Instance.Unlock.PlusLevelCount();
            buildManager.SetAfterDead(true);
            // MovingDie is set only on this path, before ending; NextStep's normal path leaves it
            // untouched.
            ownerBlackboard.SetValue("MovingDie", true);
            End();
        }



        private void NextStep()
        {
            SingletonBehaviour<LoadSave>.Instance.SetLoadFromBuildUp();
            if (SingletonBehaviour<LoadSave>.Instance.IfEndlessMode())
            {
                // Example: with MaxLevelInEndless at 5, a player on level 4 ends the run here
                // instead of reaching level 5, after InitHeritageIns(true).
                if (playerM.Level + 1 == GameDef.Get.MaxLevelInEndless)
                {
                    GameDef.Get.InitHeritageIns(true);
                    PassGame();
                    return;
                }
            }
            else if (playerM.Level + 1 == GameDef.Get.MaxLevel)
            {
                PassGame();
                return;
            }
            SingletonBehaviour<LoadSave>.Instance.Unlock.PlusLevelCount();
            // Runs only when leaving level -1, clearing cells and continuing events before the
            // increment below makes Level 0.
            if (playerM.Level == -1)
            {
                equipUIM.CleanAllCells();
                packUIM.CleanAllCells();
                eventM.CleanEventContinue();
                playerM.AddToMaxStarve();
            }
            playerM.Level += 1;
            SingletonBehaviour<LoadSave>.Instance.KilledByMonster = true;
            buildManager.SetAfterDead(false);
            SingletonBehaviour<LoadSave>.Instance.SaveNextLevel();
            // The rest dialog opens 0.3 seconds after NextStep; its Bright callback leads to End,
            // so the action finishes only after both the dialog and the brightness lerp.
            Observable.Timer(TimeSpan.FromSeconds(0.3f)).Subscribe(_ =>
            {
                dialogUIM.SetWindowActive(Bright, new string[] { ScriptLocalization.Data_MapInScript_BuildUpUIManager.TakeARest });
            });
        }

        private void Bright()
        {
            controlM.StartLerpBrightness(End, -100f);
        }

        private void End()
        {
            EndAction(true);
        }

    }
}
