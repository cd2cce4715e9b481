/*
 * Connects one player's battle UI to that player's entity. Start wires the runaway and ability
 * buttons, and EnterBattle and LeaveBattle bind and unbind per-battle listeners. Activate and
 * Deactivate open and close the player's turn. Dice clicks pass through SelectDice to a swappable
 * handler; the default handler places the die and feeds a throttled subject that repositions the
 * hand bar. While that happens, _lockHandDiceSelect blocks further picks.
 */
using System.Linq;
using UniRx;
using UnityEngine;
using RensaNix.CatRun.Ability.Active;
using RensaNix.CatRun.Battle.Process;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Christina;
using RensaNix.CatRun.GameFramework.Sound;
using RensaNix.CatRun.Map.Battle.Achievement;
using RensaNix.CatRun.Procedure.Main;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Role.State;
using RensaNix.CatRun.UI;
namespace RensaNix.CatRun.Battle
{
    public class BattlePlayerController : MonoBehaviour
    {
        /// <summary>
        /// Taken from BattleManager's battle form in Start, so nothing here may run before Start.
        /// </summary>
        private UIFormPlayerController _uiFormPlayerController;
        private PlayerEntity _playerEntity;
        private BattleManager _battleManager;
        /// <summary>
        /// SelectDice rejects picks while this is true: during a hand-bar repositioning and while
        /// the controller is deactivated.
        /// </summary>
        private bool _lockHandDiceSelect;
        /// <summary>
        /// Set only by Activate and Deactivate; SelectDice also requires it to be true.
        /// </summary>
        private bool _activeController;

        /// <summary>
        /// 选择骰子面板时，使用RX来限制交互时间
        /// </summary>
        public float SelectUpdateDuration;
        /// <summary>
        /// Gets one value for each placed die; the throttle in Awake turns a burst of these into a
        /// single repositioning.
        /// </summary>
        private Subject<Unit> _selectDiceSubject;
        #region 事件
        /// <summary>
        /// Holds a single handler because SetDefaultSelectDiceHandle assigns with = and replaces
        /// whatever was there before.
        /// </summary>
        private event System.EventHandler<DiceEntity> SelectDiceEventListener;
        #endregion

        public UIFormPlayerController UIFormPlayerController => _uiFormPlayerController;
        public bool ActiveController => _activeController;
        private void Awake()
        {
            _selectDiceSubject = new Subject<Unit>();
            // The delay is read once, here, so later changes to SelectUpdateDuration have no
            // effect. The repositioning runs only after no placement has arrived for that long.
            // For example, with 0.5 s and picks at 0 s and 0.3 s, one repositioning starts at
            // about 0.8 s.
            _selectDiceSubject.Throttle(System.TimeSpan.FromSeconds(SelectUpdateDuration)).Subscribe((_) =>
            {
                _lockHandDiceSelect = true;
                // The coroutine is wrapped as an observable so the lock can be released on
                // completion.
                _playerEntity.UIHandDiceBar.UpdateDicePositionCoroutine().ToObservable().DoOnCompleted(()=>
                {
                    _lockHandDiceSelect = false;
                }).Subscribe();
            });
        }

        private void OnDestroy()
        {
            // Completing the subject ends the throttle subscription together with this component.
            _selectDiceSubject.OnCompleted();
        }

        private void Start()
        {
            _playerEntity = GetComponent<PlayerEntity>();
            _battleManager = GameManagerEntry.GetManager<BattleManager>();
            _uiFormPlayerController = _battleManager.UIFormBattle.UIFormPlayerController;
            _uiFormPlayerController.ButtonRunaway.OnClick = RunAway;
            for (int i = 0; i < _uiFormPlayerController.ActiveAbilityButtons.Count; i++)
            {
                // A per-pass copy is needed because a C# for loop shares i among lambdas; without
                // it every button would cast the ability at index Count.
                var index = i;
                _uiFormPlayerController.ActiveAbilityButtons[i].OnClick = ()=>CastActiveAbility(index);
            }
        }

        public void EnterBattle()
        {
            _uiFormPlayerController.BindPlayer(_playerEntity);
            _uiFormPlayerController.ButtonConfirm.Interactable = false;
            _uiFormPlayerController.ButtonConfirm.EnableHighLight = false;
            ChristinaManager christinaManager = GameManagerEntry.GetManager<ChristinaManager>();
            // The button is shown if either the battle always allows escape or ChristinaManager
            // reports that escape is possible.
            UpdateRunawayButtonVisible((_battleManager.CanAlwaysRunaway ||christinaManager.IfAbleToEscape()));
            // Abilities must be bound before the refresh so their buttons pick up the current
            // state.
            BindActiveAbility();
            _uiFormPlayerController.RefreshActiveAbilitiesUI();
            SetDefaultSelectDiceHandle();

            _uiFormPlayerController.EnablePlayerStateTips(_playerEntity.RoleState.RewardEntities.Any());
            // Paired with the -= in LeaveBattle; entering again without leaving would add the
            // handler a second time.
            _playerEntity.RoleState.CritCalc.CritChangeListener += _uiFormPlayerController.SetCritTips;
            _uiFormPlayerController.UIBattleItems.ForEach((battleItem) => battleItem.EnterBattle());
            BlockControl(false);
        }

        public void BlockControl(bool enable)
        {
            Debug.Log("BlockControl:" + enable);
            _uiFormPlayerController.EnableBlockControl(enable);
        }
        public void LeaveBattle()
        {
            _uiFormPlayerController.UIBattleItems.ForEach((battleItem) => battleItem.LeaveBattle());
            _playerEntity.RoleState.CritCalc.CritChangeListener -= _uiFormPlayerController.SetCritTips;
        }
        /// <summary>
        /// 绑定战场上的主动技能的启用限制
        /// </summary>
        private void BindActiveAbility()
        {
            var activeAbilities = _playerEntity.RoleState.ActiveAbilities;
            for (int i = 0; i < activeAbilities.Count; i++)
            {
                var index = i;
                //为了反应技能状态，要实时绑定事件
                activeAbilities[i].CanActivateEventListener = (_, ability) =>
                {
                    // Assumes ActiveAbilityButtons has at least as many entries as the entity has
                    // active abilities.
                    _uiFormPlayerController.ActiveAbilityButtons[index].Interactable = ability.CanActivate;
                    _uiFormPlayerController.ActiveAbilityButtons[index].RefreshInteractable();
                };
                activeAbilities[i].UsageEventListener = (_, ability) =>
                {
                    _uiFormPlayerController.ActiveAbilityButtons[index].RefreshUI();
                };
            }
        }

        private void UpdateRunawayButtonVisible(bool ableToRunaway)
        {
            _uiFormPlayerController.ButtonRunaway.gameObject.SetActive(ableToRunaway);
        }

        public void UpdateRunawayButtonInteractable(bool interactable)
        {
            _uiFormPlayerController.ButtonRunaway.Interactable = interactable;
            // The animation plays only when the button is visible; Interactable is set either way.
            if (_uiFormPlayerController.ButtonRunaway.IsVisible())
            {
                if (interactable)
                {
                    _uiFormPlayerController.ButtonRunaway.PlayAnimation("Active");
                }
                else
                {
                    _uiFormPlayerController.ButtonRunaway.PlayAnimation("Idle");
                }
            }
        }
        /// <summary>
        /// 玩家开始操作
        /// </summary>
        public void Activate()
        {
            Debug.Log("Activate Player Controller");
            _activeController = true;
            // Dice are rebound here because the hand may have changed since the last turn.
            _uiFormPlayerController.ButtonConfirm.OnClick = EndTurn;
            UpdateDicePanelListener();
            _lockHandDiceSelect = false;
            _playerEntity.UIHandDiceBar.ActivateInteractable(true);
            _uiFormPlayerController.ActivateControllerUI();
            _playerEntity.UIForm.SetPassiveInteractable(true);
            UpdateRunawayButtonInteractable(true);
        }
        /// <summary>
        /// 玩家结束操作
        /// </summary>
        public void Deactivate()
        {
            Debug.Log("Deactivate Player Controller");
            _activeController = false;
            _uiFormPlayerController.ButtonConfirm.OnClick = null;
            // Locks selection even if a repositioning is still running, and the _activeController
            // check in SelectDice blocks picks as well.
            _lockHandDiceSelect = true;
            _playerEntity.UIHandDiceBar.ActivateInteractable(false);
            _uiFormPlayerController.DeactivateControllerUI();
            _playerEntity.UIForm.SetPassiveInteractable(false);
            UpdateRunawayButtonInteractable(false);
        }
        private void EndTurn()
        {
            _playerEntity.EndTurn();
        }

        public Coroutine UpdateHandDicesUI(bool showReplenish = true,bool updatePosition = true)
        {
            UpdateDicePanelListener();
            // The listeners are rebound first so newly drawn dice are clickable. The returned
            // Coroutine lets a caller yield until the bar has finished updating.
            return StartCoroutine(_uiFormPlayerController.HandDiceSelectionBar.UpdateDiceUI(showReplenish,updatePosition));
        }
        /// <summary>
        /// 为骰子面板绑定事件
        /// </summary>
        private void UpdateDicePanelListener()
        {
            foreach (var diceEntity in _playerEntity.HandDices)
            {
                UIHandDiceInfo diceInfo = diceEntity.UIHandDice;
                // Uses = so that calling this again never adds a second click handler to a die.
                diceInfo.OnClick = ()=>SelectDice(diceEntity);
            }
        }

        /// <summary>
        /// 选中骰子，触发放置骰子的
        /// </summary>
        /// <param name="diceEntity"></param>
        /// <returns></returns>
        public bool SelectDice(DiceEntity diceEntity)
        {
            if (!_lockHandDiceSelect && _activeController)
            {
                SelectDiceEventListener?.Invoke(this, diceEntity);
                // True means the click was passed to the handler, not that the die was placed; the
                // handler may still refuse it.
                return true;
            }
            return false;
        }

        private void DefaultSelectDiceHandle(object sender, DiceEntity diceEntity)
        {
            // Picks are ignored while the entity cannot toss dice.
            if (!_playerEntity.CanTossDice())
            {
                return;
            }
            // The achievement, UI and throttle steps below run only when the die is actually
            // placed.
            bool ableToPlace = _playerEntity.SelectDiceByHand(diceEntity, false);
            if (ableToPlace)
            {
                var achievementManager = GameManagerEntry.GetManager<BattleAchievementManager>();
                achievementManager.RaisePlayCard(diceEntity);
                _playerEntity.UpdateUIAfterSelectDice(false);
                if (_playerEntity.SiteDices.Count >= 0)
                {
                    _uiFormPlayerController.ButtonConfirm.Interactable = true;
                }
                else
                {
                    _uiFormPlayerController.ButtonConfirm.Interactable = false;
                }
                // Schedules the throttled hand-bar repositioning that was set up in Awake.
                _selectDiceSubject.OnNext(Unit.Default);
            }
        }

        public void SetDefaultSelectDiceHandle()
        {
            SelectDiceEventListener = DefaultSelectDiceHandle;
            _uiFormPlayerController.ButtonConfirm.OnClick = EndTurn;
        }
        /// <summary>
        /// 情况不过关直接放弃战斗，放弃后无法再操作，在本轮比拼结束后，算对方胜利。
        /// </summary>
        private void RunAway()
        {
            MainProcedureManager procedureManager = GameManagerEntry.GetManager<MainProcedureManager>();
            // The escape event is sent before the escape item is used up.
            procedureManager.ProcedureOwner.SendEvent(BattleEvents.RunAway);
            GameManagerEntry.GetManager<ChristinaManager>().UseEscapeItem();
        }
        /// <summary>
        /// 进行战斗时，使用放置位置的技能
        /// </summary>
        /// <param name="index">主动技能索引</param>
        private void CastActiveAbility(int index)
        {
            var ability = _playerEntity.RoleState.ActiveAbilities[index];
            Debug.Log($"Cast Ability:{ability.Id}");
            // The target is always the enemy that BattleManager currently holds; index comes from
            // the button wiring in Start.
            ability.Cast(_battleManager.EnemyEntity);
        }
    }
}
