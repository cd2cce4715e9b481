/*
 * The battle's states in the level's procedure. The battle fights the monsters of
 * GameDef.ContinueMonsters in order, at the player's level plus the board's added level. A round: both roles draw, the first
 * hand (PlayerEntity.IsRoleFirstHand) plays its turn, then the other (the player's turn ends on
 * "EndPlayerTurn", the monster plays its dice); then the totals are compared, the loser of the
 * comparison takes the winner's attack, and the round's end hooks run. A role at 0 HP ends it: a
 * beaten monster brings the next one, or the rewards and onWin; a dead player waits for
 * "ConfirmDie" and goes to onLose. "RunAway" in the player's turn goes to onRunAway.
 */
using System;
using System.Collections;
using System.Linq;
using NodeCanvas.Framework;
using NodeCanvas.StateMachines;
using UnityEngine;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Monster;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Christina;
using RensaNix.CatRun.Map;
using RensaNix.CatRun.Map.Battle.Item;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.UI;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Battle.Process
{
    /// <summary>
    /// Wires one BattleFlow object into a NodeCanvas state machine. Each state runs one of its
    /// coroutines through BattleAction. Transitions read the flow's flags: who moves first, who has
    /// acted, who is dead, and whether monsters remain. Because a single BattleFlow backs every
    /// state, its fields carry the current player, enemy and monster between states, and Start must
    /// run before any other step. The player's turn is the one step that does not finish into the
    /// next: its coroutine ends once input is enabled, and the state then waits for an event.
    /// </summary>
    public static class BattleProcedure
    {
        /// <summary>
        /// 把战斗的各状态加到 fsm 上, 返回入口状态
        /// </summary>
        public static FSMState Build(FSM fsm, FSMState onWin, FSMState onLose, FSMState onRunAway)
        {
            // One flow instance is captured by every action and predicate below, so all states
            // share its fields.
            var battle = new BattleFlow();
            FSMState start = fsm.AddState("BattleStart").AddAction(new BattleAction(battle.Start));
            FSMState roundStart = fsm.AddState("BattleRoundStart").AddAction(new BattleAction(battle.RoundStart));
            FSMState playerTurn = fsm.AddState("BattlePlayerTurn").AddAction(new BattleAction(battle.PlayerTurn));
            FSMState playerTurnEnd = fsm.AddState("BattlePlayerTurnEnd").AddAction(new BattleAction(battle.PlayerTurnEnd));
            FSMState enemyTurn = fsm.AddState("BattleEnemyTurn").AddAction(new BattleAction(battle.EnemyTurn));
            FSMState compare = fsm.AddState("BattleCompare").AddAction(new BattleAction(battle.Compare));
            FSMState defeated = fsm.AddState("BattleEnemyDefeated").AddAction(new BattleAction(battle.EnemyDefeated));
            FSMState win = fsm.AddState("BattleWin").AddAction(new BattleAction(battle.Win));
            FSMState lose = fsm.AddState("BattleLose").AddAction(new BattleAction(battle.Lose));
            FSMState loseEnd = fsm.AddState("BattleLoseEnd").AddAction(new BattleAction(battle.LoseEnd));
            FSMState runAway = fsm.AddState("BattleRunAway").AddAction(new BattleAction(battle.RunAway));

            start.OnFinish(roundStart);
            // EndChecks are attached ahead of every state's own transitions; with nobody dead, the
            // first hand's turn comes first.
            EndChecks(roundStart, battle, lose, defeated)
                .OnFinish(playerTurn, _ => battle.PlayerFirst)
                .OnFinish(enemyTurn);
            // The player's coroutine ends after enabling input; with nobody dead the state then
            // stays until EndPlayerTurn or RunAway arrives.
            EndChecks(playerTurn, battle, lose, defeated)
                .OnEvent(BattleEvents.EndPlayerTurn, playerTurnEnd)
                .OnEvent(BattleEvents.RunAway, runAway);
            // Whichever side moves first, the other side's turn follows, and once both are done
            // the round compares. Trace with the player first: playerTurnEnd sets PlayerDone while
            // EnemyDone is false, so enemyTurn runs; it sets EnemyDone with PlayerDone already
            // true, so compare follows.
            EndChecks(playerTurnEnd, battle, lose, defeated)
                .OnFinish(enemyTurn, _ => !battle.EnemyDone)
                .OnFinish(compare);
            EndChecks(enemyTurn, battle, lose, defeated)
                .OnFinish(playerTurn, _ => !battle.PlayerDone)
                .OnFinish(compare);
            EndChecks(compare, battle, lose, defeated).OnFinish(roundStart);
            // EnemyDefeated has already removed the beaten monster, so HasNextMonster asks only
            // about the ones after it.
            defeated.OnFinish(roundStart, _ => battle.HasNextMonster).OnFinish(win);
            win.OnFinish(onWin);
            // The lose state waits for the player's confirmation instead of finishing on its own.
            lose.OnEvent(BattleEvents.ConfirmDie, loseEnd);
            loseEnd.OnFinish(onLose);
            runAway.OnFinish(onRunAway);
            return start;
        }

        /// <summary>
        /// 一方生命为 0 时结束: 玩家死亡在先
        /// </summary>
        private static FSMState EndChecks(FSMState state, BattleFlow battle, FSMState lose, FSMState defeated)
        {
            // The player's death is checked before the enemy's, so if both reach 0 HP the battle
            // goes to lose.
            return state.OnFinish(lose, _ => battle.PlayerDead).OnFinish(defeated, _ => battle.EnemyDead);
        }

        /// <summary>
        /// 在战斗管理器上运行一段协程, 结束时动作结束
        /// </summary>
        private class BattleAction : ActionTask
        {
            /// <summary>
            /// Called each time the state runs, so every entry gets a fresh enumerator.
            /// </summary>
            private readonly Func<IEnumerator> _routine;
            private MonoBehaviour _host;
            private Coroutine _running;

            public BattleAction(Func<IEnumerator> routine)
            {
                _routine = routine;
            }

            protected override void OnExecute()
            {
                // The BattleManager component hosts the coroutine that runs the flow step.
                _host = GameManagerEntry.GetManager<BattleManager>();
                _running = _host.StartCoroutine(Run());
            }

            private IEnumerator Run()
            {
                yield return _routine();
                // Cleared before EndAction so a stop that follows finds nothing to cancel.
                _running = null;
                EndAction(true);
            }

            protected override void OnStop()
            {
                // Leaving the state before the step ends halts its coroutine, so the step does not
                // keep running after the transition.
                if (_running != null && _host != null)
                {
                    _host.StopCoroutine(_running);
                }
                _running = null;
            }
        }

        /// <summary>
        /// 一场战斗的进行
        /// </summary>
        private class BattleFlow
        {
            /// <summary>
            /// 战斗界面打开后, 等它的各部分就绪再抽骰子
            /// </summary>
            private const float _EnterDelay = 0.5f;

            /// <summary>
            /// Seconds waited after stage changes in Compare.
            /// </summary>
            private const float _StageDelay = 0.5f;

            private BattleManager _battleManager;
            private PlayerEntity _player;
            private EnemyEntity _enemy;
            private MonsterData _monster;

            /// <summary>
            /// Reset at each round start; the turn-end transitions read them to decide whether the
            /// other side still has to act.
            /// </summary>
            public bool PlayerDone { get; private set; }
            public bool EnemyDone { get; private set; }

            public bool PlayerFirst => _player.IsRoleFirstHand();
            public bool PlayerDead => _player.RoleState.IsDead;
            public bool EnemyDead => _enemy.RoleState.IsDead;
            /// <summary>
            /// BattleMonsters[0] is the monster being fought; it is removed only when that monster
            /// is beaten.
            /// </summary>
            public bool HasNextMonster => _battleManager.BattleMonsters.Count > 0;

            private static IEnumerator WaitForTasks()
            {
                // Waits until every task queued on the CoroutineTaskManager has finished, so
                // effects started by hooks play out before the next step.
                return GameManagerEntry.GetManager<CoroutineTaskManager>().WaitForAllTasks();
            }

            public IEnumerator Start()
            {
                _battleManager = GameManagerEntry.GetManager<BattleManager>();
                // 上一场战斗留下(被中止)的任务不再等待
                GameManagerEntry.GetManager<CoroutineTaskManager>().CleanTasks();
                _player = _battleManager.PlayerEntity;
                _enemy = _battleManager.EnemyEntity;
                // The list is refilled from the game definition, so each battle starts with the
                // full monster sequence.
                _battleManager.BattleMonsters.Clear();
                _battleManager.BattleMonsters.AddRange(GameDef.Get.ContinueMonsters);
                _player.SetRole(GameManagerEntry.GetManager<ChristinaManager>().Player);
                SetMonster();
                _battleManager.ActivateBattle();
                _battleManager.IsInBattle = true;
                yield return new WaitForSeconds(_EnterDelay);
                yield return EnterBattle();
            }

            private void SetMonster()
            {
                var dataManager = GameManagerEntry.GetManager<DataManager>();
                _monster = dataManager.MonsterCache[_battleManager.BattleMonsters[0]];
                // The sum is clamped at 0: player level 2 with an added board level of -3 gives 0.
                // An empty monster list makes the [0] read throw.
                int level = GameDef.Get.Player.Level + GameManagerEntry.GetManager<BoardManager>().GetAdtLevel();
                _battleManager.SetMonster(_monster, Mathf.Max(0, level));
            }

            /// <summary>
            /// 双方同时进行
            /// </summary>
            private IEnumerator Both(IEnumerator player, IEnumerator enemy)
            {
                // The enemy runs as its own coroutine while the player's enumerator runs nested;
                // the step ends when the slower of the two ends.
                Coroutine enemyRoutine = _battleManager.StartCoroutine(enemy);
                yield return player;
                yield return enemyRoutine;
            }

            private IEnumerator EnterBattle()
            {
                yield return Both(_player.EnterBattle(), _enemy.EnterBattle());
                _player.InitPlayerControllerWhenBattleStart();
                _player.RoleState.CritCalc.NotifyChange();
                // Set to 0 so the first RoundStart makes it 1; entering against the next monster
                // restarts the count.
                _battleManager.RoundCount = 0;
            }

            private void LeaveBattle()
            {
                // Input is switched off first, before the roles leave the battle.
                _player.DeactivateController();
                _player.BattlePlayerController.LeaveBattle();
                _player.LeaveBattle();
                _enemy.LeaveBattle();
            }

            private void EndBattle()
            {
                _battleManager.DeactivateBattle();
                _battleManager.IsInBattle = false;
            }

            public IEnumerator RoundStart()
            {
                _battleManager.RoundCount++;
                PlayerDone = false;
                EnemyDone = false;
                // Both roles get the same round number, 1 in the first round.
                yield return Both(_player.OnRoundStart(_battleManager.RoundCount), _enemy.OnRoundStart(_battleManager.RoundCount));
            }

            public IEnumerator PlayerTurn()
            {
                _battleManager.SetStage(BattleStage.TakeAction);
                yield return _player.OnTurnStart();
                // Input opens only after the turn-start hooks finish; the coroutine then ends and
                // the state waits for an event.
                _player.ActivateController();
            }

            public IEnumerator PlayerTurnEnd()
            {
                _player.DeactivateController();
                // Tasks are drained both before and after the turn-end hooks, so those hooks start
                // after the turn's effects and the next step starts after theirs.
                yield return WaitForTasks();
                yield return _player.OnTurnEnd();
                yield return WaitForTasks();
                PlayerDone = true;
            }

            public IEnumerator EnemyTurn()
            {
                _battleManager.SetStage(BattleStage.MonsterTurn);
                yield return _enemy.OnTurnStart();
                // The monster plays its dice here; the player does the same through input during
                // its turn.
                yield return _enemy.PlayTurn();
                yield return WaitForTasks();
                yield return _enemy.OnTurnEnd();
                yield return WaitForTasks();
                EnemyDone = true;
            }

            /// <summary>
            /// 比点: 没出骰子的一方防御; 点数低的一方受到对方的攻击; 然后是回合结束
            /// </summary>
            public IEnumerator Compare()
            {
                _battleManager.SetStage(BattleStage.BeforeComparePoint);
                // Defence happens before any comparison stage is set.
                foreach (RoleEntity role in new RoleEntity[] { _player, _enemy }.Where(role => role.CanDefense()))
                {
                    role.Defend();
                }
                yield return new WaitForSeconds(_StageDelay);
                _battleManager.SetStage(BattleStage.ComparePoint);
                yield return new WaitForSeconds(_StageDelay);
                _battleManager.SetStage(BattleStage.AfterComparePoint);
                // The player's hooks finish before the enemy's start; they do not run in parallel.
                yield return _player.AfterComparePoint();
                yield return _enemy.AfterComparePoint();
                yield return WaitForTasks();

                _battleManager.SetStage(BattleStage.Duel);
                // The sign picks the attacker: positive means the player attacks, negative the
                // enemy, and 0 (a tie) means no attack this round.
                int comparePoint = _player.GetComparePoint();
                if (comparePoint > 0)
                {
                    _player.AttackEnemy();
                }
                else if (comparePoint < 0)
                {
                    _enemy.AttackEnemy();
                }
                yield return new WaitForSeconds(_StageDelay);
                _battleManager.SetStage(BattleStage.AfterDuel);
                yield return WaitForTasks();

                _battleManager.SetStage(BattleStage.TurnEnd);
                yield return _player.OnRoundEnd();
                yield return _enemy.OnRoundEnd();
                yield return WaitForTasks();
                // Round state is cleared only after both round-end hooks and their tasks are done.
                yield return _player.ClearRound();
                yield return _enemy.ClearRound();
            }

            /// <summary>
            /// 怪物被打倒: 还有怪物时重新进入战斗打下一个
            /// </summary>
            public IEnumerator EnemyDefeated()
            {
                yield return WaitForTasks();
                yield return _enemy.UIHud.PlayDieAnimation(null);
                // The beaten monster is removed first, so HasNextMonster sees only the remaining
                // ones. Trace: [A, B] with A beaten leaves [B], so B is set up and the flow
                // returns to round start; B beaten leaves [], so Win follows.
                _battleManager.BattleMonsters.RemoveAt(0);
                if (HasNextMonster)
                {
                    // The roles leave and re-enter so the enter hooks run again against the new
                    // monster.
                    LeaveBattle();
                    _enemy.UIHud.PlayIdleAnima();
                    SetMonster();
                    yield return EnterBattle();
                }
            }

            /// <summary>
            /// 胜利: 离开战斗, 有奖励时等玩家选完奖励
            /// </summary>
            public IEnumerator Win()
            {
                LeaveBattle();
                RewardManager rewardManager = GameManagerEntry.GetManager<RewardManager>();
                // An earlier win's offer, still held when this monster offers none, is not shown again
                RewardEntity lastOffer = rewardManager.RewardEntities.FirstOrDefault();
                // A monster with reward pools offers one pool picked at random; fixed Rewards are
                // used only when it has no pools.
                if (_monster.RewardPools != null && _monster.RewardPools.Length > 0)
                {
                    rewardManager.CreateRewards(_monster.RewardPools[ZzRandom.Range(0, _monster.RewardPools.Length)]);
                }
                else if (_monster.Rewards != null && _monster.Rewards.Length > 0)
                {
                    rewardManager.CreateRewards(_monster.Rewards.ToList());
                }
                if (rewardManager.RewardEntities.Count > 0 && rewardManager.RewardEntities[0] != lastOffer)
                {
                    bool closed = false;
                    UIRewardPage rewardPage = _battleManager.UIFormBattle.UIRewardPage;
                    rewardPage.SetRewards(rewardManager.RewardEntities);
                    // The hide callback ends the wait below, which checks once per frame.
                    rewardPage.OnHide = () => closed = true;
                    rewardPage.Open();
                    while (!closed)
                    {
                        yield return null;
                    }
                }
                // EndBattle runs only after the reward page closes, or at once when nothing new is
                // offered.
                EndBattle();
            }

            /// <summary>
            /// 玩家死亡: 显示死亡的确定按钮, 等 ConfirmDie
            /// </summary>
            public IEnumerator Lose()
            {
                _player.DeactivateController();
                yield return WaitForTasks();
                yield return _player.UIHud.PlayDieAnimation(null);
                // The coroutine ends here; the lose state then waits for ConfirmDie.
                _battleManager.UIFormBattle.UIFormPlayerController.ShowConfirmDieButton(true);
            }

            public IEnumerator LoseEnd()
            {
                _battleManager.UIFormBattle.UIFormPlayerController.ShowConfirmDieButton(false);
                // The HUD returns to idle after the death animation, before the battle is torn
                // down.
                _player.UIHud.PlayIdleAnima();
                LeaveBattle();
                EndBattle();
                yield break;
            }

            public IEnumerator RunAway()
            {
                // Fleeing skips rewards and the death steps and goes straight to teardown.
                LeaveBattle();
                EndBattle();
                yield break;
            }
        }
    }
}
