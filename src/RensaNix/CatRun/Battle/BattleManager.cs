/*
 * Holds the battle scene's shared state: the player, enemy, battle UI, root object and animator
 * set in the inspector, plus debug toggles exposed through read-only properties. ActivateBattle
 * and DeactivateBattle switch the root, the UI form and this component together, and set
 * CanRestartBattle to match. Setting RoundCount pushes the value to the UI and broadcasts a
 * message. The monster list can be backed up and later restored.
 */
using UnityEngine;
using RensaNix.CatRun.Role;
using com.ootii.Messages;
using RensaNix.CatRun.UI;
using RensaNix.CatRun.GameFramework.Base;
using Sirenix.OdinInspector;
using System;
using System.Collections.Generic;
using RensaNix.CatRun.Map;
using RensaNix.CatRun.Procedure.Main;
using RensaNix.CatRun.Battle.Process;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Monster;

namespace RensaNix.CatRun.Battle
{
    public class BattleManager : GameManagerComponent
    {
        [SerializeField]
        private PlayerEntity _playerEntity;

        [SerializeField]
        private EnemyEntity _enemyEntity;

        [SerializeField]
        private UIFormBattle _uiFormBattle;

        [SerializeField]
        private GameObject _battleRoot;

        [SerializeField]
        private Animator _battleAnimator;
        /// <summary>
        /// Debug toggles are edited in the inspector and read by other code through the properties
        /// below; only AlwaysMonsterFirst can also be set in code.
        /// </summary>
        [SerializeField]
        [BoxGroup("Debug Option")]
        private bool _isLoadCustomRole;
        [SerializeField]
        [BoxGroup("Debug Option", true, true, 1)]
        private bool _isPreloadEquipment;
        [BoxGroup("Debug Option")]
        [SerializeField]
        private bool _canAlwaysRunaway;
        [BoxGroup("Debug Option")]
        [SerializeField]
        private bool _showRewards;
        [SerializeField]
        [BoxGroup("Debug Option")]
        private bool _alwaysMonsterFirst;
        /// <summary>
        /// Written only by the RoundCount setter, which keeps the UI and message listeners in step.
        /// </summary>
        private int _roundCount = 0;
        [NonSerialized]
        public bool CanRestartBattle = false;
        [NonSerialized]
        public bool IsInBattle;
        private List<int> _backupMonsters;

        /// <summary>
        /// This inspector button sends a RunAway event to the main procedure owner.
        /// </summary>
        [Button]
        [BoxGroup("Debug Option")]
        void RunAway()
        {
            MainProcedureManager procedureManager = GameManagerEntry.GetManager<MainProcedureManager>();
            procedureManager.ProcedureOwner.SendEvent(BattleEvents.RunAway);
        }

        public int RoundCount
        {
            get => _roundCount;
            set
            {
                _roundCount = value;
                UIFormBattle.UpdateRoundInfo(_roundCount);
                // Broadcast after the UI update, so listeners react to the new round.
                MessageDispatcher.SendMessage("UpdateBattleRound", 0);
            }
        }

        public List<int> BattleMonsters { get; private set; }

        /// <summary>
        /// One less than RoundCount, so round 3 gives 2.
        /// </summary>
        public int RoundIndex => _roundCount - 1;

        /// <summary>
        /// Static, so its value is shared by all instances and outlives any single BattleManager.
        /// </summary>
        public static bool IsLoadFromStart { get; set; }
        public bool IsLoadCustomRole => _isLoadCustomRole;
        public bool IsPreloadEquipment => _isPreloadEquipment;
        public bool CanAlwaysRunaway => _canAlwaysRunaway;
        public bool ShowRewards => _showRewards;
        public bool AlwaysMonsterFirst { get => _alwaysMonsterFirst; set => _alwaysMonsterFirst = value; }

        public bool IsLearnLevel
        {
            get
            {
                Player gameData = GameDef.Get.Player;
                // A player level of -1 marks this state.
                return gameData.Level == -1;
            }
        }

        public PlayerEntity PlayerEntity => _playerEntity;
        public EnemyEntity EnemyEntity => _enemyEntity;
        public UIFormBattle UIFormBattle => _uiFormBattle;
        public Animator BattleAnimator => _battleAnimator;

        public BattleStage BattleStage { get; private set; }

        protected override void Awake()
        {
            base.Awake();
            // The monster list is created once here; later code clears and refills it rather than
            // replacing it.
            BattleMonsters = new List<int>();
            CanRestartBattle = false;
            IsInBattle = false;
        }

        public void ActivateBattle()
        {
            _battleRoot.SetActive(true);
            _uiFormBattle.gameObject.SetActive(true);
            _uiFormBattle.OnOpen();
            // The component is enabled together with the root and UI, and CanRestartBattle stays
            // true until DeactivateBattle.
            enabled = true;
            CanRestartBattle = true;
        }

        public void DeactivateBattle()
        {
            _battleRoot.SetActive(false);
            _uiFormBattle.gameObject.SetActive(false);
            _uiFormBattle.OnClose();
            // Deactivation also empties BattleMonsters but leaves the backup made by
            // BackUpCurrentMonsters intact.
            BattleMonsters.Clear();
            enabled = false;
            CanRestartBattle = false;
        }

        public void SetStage(BattleStage stage)
        {
            BattleStage = stage;
            UIFormBattle.RefreshStageUI(stage);
        }

        public void SetMonster(MonsterData monsterData, int additionalLevel)
        {
            DataManager dataMgr = GameManagerEntry.GetManager<DataManager>();
            // The extra level is applied while the monster data is converted, and the enemy
            // receives the resulting state.
            RoleState roleState = dataMgr.ToMonsterState(monsterData, additionalLevel);
            _enemyEntity.SetRole(roleState);
        }

        public void PlayAnimation(string animName)
        {
            _battleAnimator.Play(animName);
        }

        public void BackUpCurrentMonsters()
        {
            // Copies the list, so later changes to BattleMonsters do not alter the backup.
            _backupMonsters = new List<int>(BattleMonsters);
        }

        public void ResetBattleMonsters()
        {
            // Needs a prior BackUpCurrentMonsters call; without one the backup is null and
            // AddRange throws ArgumentNullException. The backup is kept, so it can be restored
            // more than once.
            BattleMonsters.Clear();
            BattleMonsters.AddRange(_backupMonsters);
        }
    }
}
