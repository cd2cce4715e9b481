/*
 * Drives the player's battle controls. BindPlayer stores the role entity and wires the confirm-die
 * button to send ConfirmDie to the main procedure. ActivateControllerUI and DeactivateControllerUI
 * switch the active ability buttons, the confirm button and every battle item slot on or off
 * together. Activation unlocks the ability buttons before setting each one's interactable state
 * from its ability's CanActivate, which needs BindPlayer to have run. A nested helper scales the
 * crit tip's text, fire, dust and light by the crit value.
 */
using DigitalRubyShared;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using RensaNix.CatRun.Ability.Active;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Battle.Utility;
using RensaNix.CatRun.Data.Item;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Map;
using RensaNix.CatRun.Map.Battle.Item;
using RensaNix.CatRun.Map.GameFramework.Pool;
using RensaNix.CatRun.Procedure.Main;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.UI.Widget;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    public class UIFormPlayerController : MonoBehaviour
    {
        [SerializeField] private UIHighLightButton _buttonConfirm;
        [SerializeField] private UIHighLightButton _buttonRunaway;
        /// <summary>
        /// Matched to the role's active abilities by index; UpdateActiveAbilitiesUI needs both
        /// lists to have the same length.
        /// </summary>
        [SerializeField] private List<UIActiveAbilityButton> _activeAbilityButtons;
        [SerializeField] private UIHandDiceSelectionBar _handDiceSelectionBar;
        [SerializeField] private Button _buttonConfirmDie;
        [SerializeField] private GameObject _objectPlayerStateTips;
        [SerializeField] private GameObject _objectCritTips;
        [SerializeField] private List<UIBattleInteractiveItem> _uiBattleItems;
        [SerializeField] private GameObject _objectBlockControl;
        [SerializeField] private Transform _uiBuffRoot;

        private RoleEntity _playerEntity;
        private UIFormCritTips _uiFormCritTips;

        public Transform UIBuffRoot => _uiBuffRoot;

        #region UI访问

        public UIHighLightButton ButtonConfirm
        {
            get => _buttonConfirm;
        }

        public UIHighLightButton ButtonRunaway
        {
            get => _buttonRunaway;
        }

        public UIHandDiceSelectionBar HandDiceSelectionBar => _handDiceSelectionBar;

        public List<UIActiveAbilityButton> ActiveAbilityButtons => _activeAbilityButtons;
        public List<UIBattleInteractiveItem> UIBattleItems => _uiBattleItems;

        #endregion



        private void Awake()
        {
            // The crit tip helper looks up its child parts once here, so _objectCritTips must be
            // assigned in the inspector.
            _uiFormCritTips = new UIFormCritTips(_objectCritTips);
        }

        public void BindPlayer(RoleEntity roleEntity)
        {
            _playerEntity = roleEntity;

            // 每场战斗都会绑定, 先清掉上一场的监听, 点一次只发一次 ConfirmDie
            _buttonConfirmDie.onClick.RemoveAllListeners();
            _buttonConfirmDie.onClick.AddListener(
                () =>
                {
                    var procedureOwner = GameManagerEntry.GetManager<MainProcedureManager>().ProcedureOwner;
                    procedureOwner.SendEvent("ConfirmDie");
                    }
                );

            ShowConfirmDieButton(false);
        }

        private void DisableActiveAbilitiesUI()
        {
            _activeAbilityButtons.ForEach(ability =>
            {
                ability.LockInteractable = true;
                ability.DisableClick = true;
            });
        }

        private void EnableActiveAbilitiesUI()
        {
            _activeAbilityButtons.ForEach(ability =>
            {
                ability.LockInteractable = false;
                ability.DisableClick = false;
            });
        }

        public void RefreshActiveAbilitiesUI()
        {
            _activeAbilityButtons.ForEach(ability =>
            {
                ability.RefreshUI();
            });
        }

        private void UpdateActiveAbilitiesUI()
        {
            var activeAbilities = _playerEntity.RoleState.ActiveAbilities;

            // On a length mismatch the error is logged and no button's Interactable is changed,
            // leaving each as EnableActiveAbilitiesUI set it.
            if (_activeAbilityButtons.Count != activeAbilities.Count)
            {
                Debug.LogError($"UI Count:{_activeAbilityButtons.Count}, Ability Count:{activeAbilities.Count}");
                return;
            }

            for (var i = 0; i < _activeAbilityButtons.Count; ++i)
            {
                // Button i reflects ability i; for example, an ability whose CanActivate is false
                // leaves its button non-interactable even after the unlock.
                _activeAbilityButtons[i].Interactable = activeAbilities[i].CanActivate;
            }
        }

        public void ActivateControllerUI()
        {
            EnableActiveAbilitiesUI();

            // Runs after the unlock so that each ability's availability decides the final state.
            UpdateActiveAbilitiesUI();

            ButtonConfirm.Interactable = true;
            ButtonConfirm.EnableHighLight = true;
            ButtonConfirm.PlayAnimation("Enable");

            // Item slots accept taps only while this flag is true.
            UIBattleItems.ForEach(uiBattleItem => uiBattleItem.Interactive = true);
        }

        public void DeactivateControllerUI()
        {
            DisableActiveAbilitiesUI();

            ButtonConfirm.Interactable = false;
            // The highlight is hidden before EnableHighLight is cleared, because OnPointerExit
            // stops hiding it once highlighting is disabled.
            ButtonConfirm.HighLight(false);
            ButtonConfirm.EnableHighLight = false;
            ButtonConfirm.PlayAnimation("Disable");

            UIBattleItems.ForEach(uiBattleItem => uiBattleItem.Interactive = false);
        }


        /// <summary>
        /// 显示骰子死亡的确定按钮，点击后死亡弹窗(跳转主菜单)
        /// </summary>
        public void ShowConfirmDieButton(bool visible)
        {
            // Toggles the button's parent, so the whole container appears or disappears with it.
            _buttonConfirmDie.transform.parent.gameObject.SetActive(visible);
        }

        public void EnablePlayerStateTips(bool enableTips)
        {
            _objectPlayerStateTips.SetActive(enableTips);
        }

        public void SetCritTips(float crit)
        {
            _uiFormCritTips.SetCrit(crit);
        }

        public void EnableBlockControl(bool enable)
        {
            _objectBlockControl.SetActive(enable);
        }

        /// <summary>
        /// Child objects named CritText, Fire, Dust and Pointlight must exist under the root.
        /// </summary>
        private class UIFormCritTips
        {
            private GameObject _root;
            private TextMeshProUGUI _text;
            private ParticleSystem _fireParticle;
            private ParticleSystem _dustParticle;
            private Light _light;

            public UIFormCritTips(GameObject root)
            {
                _root = root;
                _text = _root.transform.RecursiveFind("CritText").GetComponent<TextMeshProUGUI>();
                _fireParticle = _root.transform.RecursiveFind("Fire").GetComponent<ParticleSystem>();
                _dustParticle = _root.transform.RecursiveFind("Dust").GetComponent<ParticleSystem>();
                _light = _root.transform.RecursiveFind("Pointlight").GetComponent<Light>();
            }

            public void SetCrit(float crit)
            {
                // Crit is treated as a 0 to 1 fraction and Lerp clamps it: 0.5 gives a fire scale
                // of 1.325, a dust rate of 25 and a light range of 11, while values above 1 stay
                // at 1.8, 40 and 15.
                _text.text = ProbabilityUtility.FloatToPercent(crit, 2, true);

                Vector3 scaleMin = new Vector3(0.85f, 0.85f, 0.85f);
                Vector3 scaleMax = new Vector3(1.8f, 1.8f, 1.8f);
                _fireParticle.transform.localScale = Vector3.Lerp(scaleMin, scaleMax, crit);
                var emission = _dustParticle.emission;
                emission.rateOverTime = Mathf.Lerp(10, 40, crit);
                _light.range = Mathf.Lerp(7, 15, crit);
                var poolManager = GameManagerEntry.GetManager<PoolManager>();
                // Each call spawns another Fire2 effect from the pool under the tip root.
                poolManager.Spawn("Fire2", _root.transform);
            }
        }
    }
}
