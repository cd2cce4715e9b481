/*
 * The level's procedure in the "Main" scene: an FSM (ProcedureOwner) built here. It loads the
 * run from the save, lays each level's board, waits for the map dice and plays the node reached:
 * an event or a shop (RoleEventStartShow), a chest (ShowItemStartShow, which may set a monster
 * to fight), a monster (the battle's states, BattleProcedure), or the level's end (NextLevel).
 * A death shows the death window, whose Hold revives the player on the level and whose Go starts
 * the run over; a passed game shows the clear records (endless: the faith panel) and starts over.
 * The FSM starts one frame after Start, when every object of the scene has started.
 */
using System.Collections;
using NodeCanvas.StateMachines;
using UnityEngine;
using RensaNix.CatRun.Battle.Process;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Christina;
using RensaNix.CatRun.GameFramework.LoadSave;
using RensaNix.CatRun.Map;
using RensaNix.CatRun.Procedure.GameOver;
using RensaNix.CatRun.Procedure.ShowItem.Actions;

namespace RensaNix.CatRun.Procedure.Main
{
    public class MainProcedureManager : GameManagerComponent
    {
        public FSMOwner ProcedureOwner { get; private set; }

        private Player playerM;
        private BoardManager boardM;
        private EventManager eventM;
        private ChristinaManager christina;
        private MovingUIManager movingUIM;
        private BuildUpUIManager buildUIM;
        private DialogUIManager dialogUIM;
        private ControlUI3DCamera cameraM;
        private DeadInfoUIManager deadUIM;
        private PassInfoUIManager passUIM;
        private FaithUIManager faithUIM;
        private EquipBarUIManager equipUIM;

        private static LoadSave Save => LoadSave.Instance;

        protected override void Awake()
        {
            base.Awake();
            ProcedureOwner = gameObject.AddComponent<FSMOwner>();
        }

        private IEnumerator Start()
        {
            playerM = GameDef.Get.Player;
            boardM = GameManagerEntry.GetManager<BoardManager>();
            eventM = GameManagerEntry.GetManager<EventManager>();
            christina = GameManagerEntry.GetManager<ChristinaManager>();
            movingUIM = GameManagerEntry.GetManager<MovingUIManager>();
            buildUIM = GameManagerEntry.GetManager<BuildUpUIManager>();
            dialogUIM = GameManagerEntry.GetManager<DialogUIManager>();
            cameraM = GameManagerEntry.GetManager<ControlUI3DCamera>();
            deadUIM = GameManagerEntry.GetManager<DeadInfoUIManager>();
            passUIM = GameManagerEntry.GetManager<PassInfoUIManager>();
            faithUIM = GameManagerEntry.GetManager<FaithUIManager>();
            equipUIM = GameManagerEntry.GetManager<EquipBarUIManager>();
            FSMState entry = Build(ProcedureOwner.behaviour);
            yield return null;
            ProcedureOwner.behaviour.Start(entry);
        }

        private FSMState Build(FSM fsm)
        {
            FSMState loadRun = fsm.AddState("LoadRun").AddAction(new ProcedureStep(LoadRun));
            FSMState levelStart = fsm.AddState("LevelStart").AddAction(new ProcedureStep(StartLevel));
            FSMState idle = fsm.AddState("Idle").AddAction(new ProcedureStep(WaitMove));
            FSMState evt = fsm.AddState("Event").AddAction(new RoleEventStartShow());
            FSMState chest = fsm.AddState("Chest").AddAction(new ShowItemStartShow());
            FSMState monster = fsm.AddState("Monster").AddAction(new ProcedureStep(PrepareBattle));
            FSMState won = fsm.AddState("BattleWon").AddAction(new ProcedureStep(Won));
            FSMState nodeDone = fsm.AddState("NodeDone");
            FSMState dead = fsm.AddState("Dead").AddAction(new ProcedureStep(ShowDeath));
            FSMState rebirth = fsm.AddState("Rebirth").AddAction(new ProcedureStep(Rebirth));
            FSMState restart = fsm.AddState("Restart").AddAction(new ProcedureStep(Restart));
            FSMState nextLevel = fsm.AddState("NextLevel").AddAction(new NextLevel());
            FSMState passed = fsm.AddState("GamePassed").AddAction(new ProcedureStep(PassGame));
            FSMState battle = BattleProcedure.Build(fsm, won, dead, nodeDone);

            loadRun.OnFinish(levelStart);
            levelStart.OnFinish(idle);
            idle.OnFinish(dead, _ => playerM.IsDead)
                .OnFinish(evt, _ => NodeType == NodeEvent.Event || NodeType == NodeEvent.Shop)
                .OnFinish(chest, _ => NodeType == NodeEvent.Chest)
                .OnFinish(monster, _ => NodeType == NodeEvent.Monster)
                .OnFinish(nextLevel, _ => NodeType == NodeEvent.End)
                .OnFinish(idle);
            evt.OnFinish(nodeDone);
            // A chest's monster: ShowItemStartShow has set it to fight and the current property to 1.
            chest.OnFinish(battle, _ => boardM.CurProperty == 1).OnFinish(nodeDone);
            monster.OnFinish(battle);
            won.OnFinish(nodeDone);
            nodeDone.OnFinish(dead, _ => playerM.IsDead).OnFinish(idle);
            dead.OnFinish(rebirth, bb => bb.GetValue<bool>("HoldAfterDead")).OnFinish(restart);
            rebirth.OnFinish(levelStart);
            restart.OnFinish(levelStart);
            nextLevel.OnFinish(passed, bb => bb.GetValue<bool>("MovingDie")).OnFinish(levelStart);
            passed.OnFinish(levelStart);
            return loadRun;
        }

        private static int NodeType => BoardManager.GetCurrentNode().nodeEvent.type;

        /// <summary>The player, the bars' cells and the run's curses from the save; the play time counts from here.</summary>
        private void LoadRun(EndAction end)
        {
            Save.EnterRun();
            christina.LoadArchive(Save.PlayerInfo);
            equipUIM.LoadCells(Save.MapArchive.Equipments);
            GameManagerEntry.GetManager<PackListUIManager>().LoadCells(Save.MapArchive.Items);
            GameDef.Get.CurseIns.Load(Save.Unlock.Curses ?? new CurseSave());
            end();
        }

        /// <summary>
        /// A level begins: a new run starts with full HP, the curses are chosen (the saved ones
        /// stay) and saved with the unlock record, the board is laid under them, after the first
        /// level the build-up opens, kept coins are given, and the map lights up.
        /// </summary>
        private void StartLevel(EndAction end)
        {
            if (buildUIM.AfterDead)
            {
                christina.RecoverMaxHp();
                buildUIM.SetAfterDead(false);
            }
            Save.Unlock.Curses = GameDef.Get.CurseIns.Save();
            EndAction light = () => cameraM.StartLerpBrightness(end, 100f);
            EndAction heritage = () =>
            {
                int money = GameDef.Get.TakeHeritage();
                if (money > 0)
                {
                    dialogUIM.SetWindowActive(light, new[] { string.Format(I2.Loc.ScriptLocalization.Data_MapInScript_MovingBeforeIdle.GetHeritage, money) });
                }
                else
                {
                    light();
                }
            };
            GameDef.Get.CurseIns.InitCursesWithSelectUI(() =>
            {
                Save.SaveUnlockOnly();
                boardM.InitBoard(playerM.Level, Save.IfEndlessMode());
                movingUIM.Refresh();
                if (playerM.Level > 0) buildUIM.SetWindowActive(heritage);
                else heritage();
            });
        }

        /// <summary>Waits for Go, then the move: its costs, the continuing events, the dice's nodes.</summary>
        private void WaitMove(EndAction end)
        {
            movingUIM.WaitThrow(() =>
            {
                int steps = playerM.ThrowDice();
                playerM.StartMove();
                eventM.StepContinues();
                boardM.Move(steps);
                if (NodeType == NodeEvent.Chest) GameDef.Get.TreasureCounter++;
                movingUIM.Refresh();
                end();
            });
        }

        private void PrepareBattle(EndAction end)
        {
            GameDef.Get.ContinueMonsters = boardM.GetNodeMonsters();
            end();
        }

        /// <summary>A battle won: the rewards chosen go to the save; an endless run counts the monster.</summary>
        private void Won(EndAction end)
        {
            playerM.KeepRewards();
            if (Save.IfEndlessMode())
            {
                Save.Unlock.EndlessUpNewIns.KilledMonsterNow++;
                Save.Unlock.EndlessUpNewIns.KilledMonsterSum++;
            }
            end();
        }

        private void ShowDeath(EndAction end)
        {
            playerM.OnDeadAction?.Invoke();
            deadUIM.SetWindowActive(end);
        }

        /// <summary>Hold: the player lives again, full, on the same level.</summary>
        private void Rebirth(EndAction end)
        {
            christina.RecoverMaxHp();
            end();
        }

        /// <summary>Go: the run ended, so do its curses; the death window has saved the new run.</summary>
        private void Restart(EndAction end)
        {
            GameDef.Get.CurseIns.CleanCurses();
            end();
        }

        /// <summary>
        /// The game is passed: the clear record is kept, a passed hard level opens the next one,
        /// then the records show (endless mode: the faith panel of the next round) and a new run
        /// is saved to start.
        /// </summary>
        private void PassGame(EndAction end)
        {
            Save.Unlock.PassInfoList.Add(PassInfo.Of(Save, equipUIM.Equips));
            if (Save.Unlock.Cmode == (int)Mode.Hard) Save.Unlock.HardLevel++;
            Save.SaveUnlockOnly();
            EndAction next = () =>
            {
                ProcedureOwner.blackboard.SetValue("MovingDie", false);
                Save.SaveAfterDead();
                end();
            };
            if (Save.IfEndlessMode())
            {
                faithUIM.OpenNextRound(() =>
                {
                    Save.Unlock.EndlessUpNewIns.KilledMonsterNow = 0;
                    next();
                });
            }
            else
            {
                passUIM.SetWindowActive(next);
            }
        }
    }
}
