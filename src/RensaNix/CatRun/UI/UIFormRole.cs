/*
 * Shows one role's battle HUD: its HP bar, attack value, armor, defense, card deck, dice total,
 * site dice, ability icons and dialogue bubble. Init must run first, because it caches the role
 * entity and its RoleState, which every later method reads. Init also fills the bars and icons
 * once. BindAttributeListener then keeps attack, HP, armor and deck widgets current through event
 * handlers, and UnbindAttributeListener removes those same registrations. The dice, total-point
 * and defense methods return Unity Coroutines or IEnumerators so that battle code can wait for
 * their animations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RensaNix.CatRun.Ability.Active;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.Battle.Utility;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.ReferencePool;
using RensaNix.CatRun.UI.Widget;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;
using RensaNix.CatRun.View;
using UnityEngine;

namespace RensaNix.CatRun.UI
{
    public class UIFormRole : MonoBehaviour
    {
        [SerializeField]
        private CustomProgressBar _hpBar = null;

        [SerializeField]
        private UITipsAttack _uiTipsAttack = null;

        [SerializeField]
        private UITotalPointText _textTotalPoint = null;

        [SerializeField]
        private UISiteDiceShowBar _uiSiteDiceShowBar = null;

        [SerializeField]
        private List<UITipsPassiveAbility> _uiPassiveAbilityIcons = new List<UITipsPassiveAbility>();

        [SerializeField]
        private UIActiveAbilityButton _uiActiveAbilityButton = null;

        [SerializeField]
        private UITipsArmor _uiTipsArmor = null;

        [SerializeField]
        private UITipsCardDeck _uiTipsCardDeck = null;

        [SerializeField]
        private UITipsDefense _uiTipsDefense = null;

        [SerializeField]
        private Transform _effectRoot = null;


        [SerializeField]
        private Transform _defenseRoot = null;

        [SerializeField]
        private UITipsDialogue _uiTipsDialogue = null;

        /// <summary>
        /// This is cached from the RoleEntity in Init and is null before then.
        /// </summary>
        private RoleState _role = null;
        private RoleEntity _roleEntity = null;

        public UIActiveAbilityButton UIActiveAbilityButton => _uiActiveAbilityButton;
        public List<UITipsPassiveAbility> UIPassiveAbilityIcons => _uiPassiveAbilityIcons;

        public UITotalPointText TextTotalPoint => _textTotalPoint;

        public UISiteDiceShowBar UISiteDiceShowBar => _uiSiteDiceShowBar;

        public UITipsCardDeck UITipsCardDeck => _uiTipsCardDeck;

        public Transform EffectRoot => _effectRoot;

        public UITipsArmor UITipsArmor => _uiTipsArmor;

        /// <summary>
        /// Init does not subscribe to attribute or deck changes; BindAttributeListener must be
        /// called afterwards for the HUD to track them.
        /// </summary>
        public void Init(RoleEntity role)
        {
            _role = role.RoleState;
            _roleEntity = role;
            // The force flag sets the bar's maximum even if it roughly matches the role's MaxHp
            // already.
            UpdateHpUI(true);
            // This cast assumes the Attack attribute is a StrengthAttribute. TrueValue is
            // truncated to an int for display.
            StrengthAttribute attack = (StrengthAttribute)_role.GetAttribute(AttributeName.Attack);
            _uiTipsAttack.SetAttackText((int)attack.TrueValue);
            CleanDiceInfos();
            LoadPassiveAbilityIcons();
            LoadActiveAbilityIcon();
            // Disabling the icons and then clearing their locks leaves every passive icon
            // non-interactable but unlocked.
            SetPassiveInteractable(false);
            ResetPassiveInteractable();
            _uiTipsDefense.BindRole(_roleEntity);
        }

        public void SetPassiveInteractable(bool enable)
        {
            UIPassiveAbilityIcons.ForEach((uiPassive) => uiPassive.Interactable = enable);
        }

        protected void ResetPassiveInteractable()
        {
            UIPassiveAbilityIcons.ForEach(uiPassive => uiPassive.LockInteractable = false);
        }

        /// <summary>
        /// The armor tips widget is bound here rather than in Init, while the defense widget is
        /// bound in Init.
        /// </summary>
        public void BindAttributeListener()
        {
            RoleAttribute attackAttribute = _role.GetAttribute(AttributeName.Attack);
            attackAttribute.AddListener(_uiTipsAttack.HandleAttackChange);
            RoleAttribute HpAttribute = _role.GetAttribute(AttributeName.Hp);
            HpAttribute.AddListener(HandleHpChange);
            _uiTipsArmor.BindRole(_roleEntity);

            _roleEntity.CardDeck.AddDeckChangeHandler(_uiTipsCardDeck.UpdateRepository);
        }

        /// <summary>
        /// These are the same four registrations BindAttributeListener made. Passing the same
        /// method groups lets RemoveListener match the delegates added earlier.
        /// </summary>
        public void UnbindAttributeListener()
        {
            RoleAttribute attackAttribute = _role.GetAttribute(AttributeName.Attack);
            attackAttribute.RemoveListener(_uiTipsAttack.HandleAttackChange);
            RoleAttribute HpAttribute = _role.GetAttribute(AttributeName.Hp);
            HpAttribute.RemoveListener(HandleHpChange);
            _uiTipsArmor.UnbindRole();
            _roleEntity.CardDeck.RemoveDeckChangeHandler(_uiTipsCardDeck.UpdateRepository);
        }

        public void BindDiceAmountListener()
        {
        }

        public void UnbindDiceAmountListener()
        {
        }

        /// <summary>
        /// Resets the total to "0" and hides every site dice slot.
        /// </summary>
        public void CleanDiceInfos()
        {
            SetDefaultTotalPoint();
            foreach (UISiteDiceInfo siteDiceInfo in _uiSiteDiceShowBar.SiteDiceInfos)
            {
                siteDiceInfo.Show(false);
            }
        }


        public Coroutine UpdateSiteUI()
        {
            //要使用MonoBehaviur的Coroutine, 不然场景切换的时候会被kill掉
            return StartCoroutine(UISiteDiceShowBar.AnimateUpdateUI(AnimateUpdateTotalPoint));
        }

        private IEnumerator UpdateSiteUICoroutine()
        {
            //要使用MonoBehaviur的Coroutine, 不然场景切换的时候会被kill掉
            Coroutine coroutine = StartCoroutine(UISiteDiceShowBar.AnimateUpdateUI(AnimateUpdateTotalPoint));
            yield return coroutine;
        }

        public void UpdateTotalPoint()
        {
            _textTotalPoint.SetText(_roleEntity.TotalPoint.ToString());
        }

        /// <summary>
        /// AnimateUpdateTotalPoint animates to the entity's current TotalPoint, while
        /// UpdateTotalPoint sets the text at once. UpdateSiteUI passes this method as a callback.
        /// </summary>
        public void AnimateUpdateTotalPoint()
        {
            _textTotalPoint.AnimateIntText(_roleEntity.TotalPoint);
        }

        private void SetDefaultTotalPoint()
        {
            _textTotalPoint.SetText(0.ToString());
        }


        /// <summary>
        /// The maximum is written only when forced or when it differs from the role's MaxHp beyond
        /// float tolerance. The current HP is written after it on every call.
        /// </summary>
        private void UpdateHpUI(bool forceUpdate = false)
        {
            if (forceUpdate || !Mathf.Approximately(_hpBar.MaxValue, _role.MaxHp))
            {
                _hpBar.MaxValue = _role.MaxHp;
            }
            _hpBar.Value = _role.Hp;
        }

        public Coroutine AnimateSiteDice(UISiteDiceInfo uiSiteDiceInfo, AnimationHelper.OnAnimationComplete onAnimationComplete)
        {
            // The animation state name "Cast" is looked up on the given dice widget.
            return uiSiteDiceInfo.PlayAnimation("Cast", onAnimationComplete);
        }

        public Coroutine PlayTotalPointAnimation()
        {
            return _textTotalPoint.PlayAnimation("Anima");
        }

        #region Action Listener
        private void HandleHpChange(object sender, AttributeChangeEventArgs args)
        {
            UpdateHpUI(false);
        }
        #endregion

        /// <summary>
        /// Index must be a valid slot in SiteDiceInfos.
        /// </summary>
        public void HideSiteDice(int index)
        {
            _uiSiteDiceShowBar.SiteDiceInfos[index].Show(false);
        }

        public IEnumerator AnimateHideDiceCoroutine(UISiteDiceInfo siteDiceInfo)
        {
            return _uiSiteDiceShowBar.AnimateHideDiceCoroutine(siteDiceInfo);
        }

        /// <summary>
        /// This also returns true when the bar has no dice slots.
        /// </summary>
        public bool IsAllDiceHide()
        {
            foreach (UISiteDiceInfo uiSiteDiceInfo in _uiSiteDiceShowBar.SiteDiceInfos)
            {
                if (uiSiteDiceInfo.IsVisible())
                {
                    return false;
                }
            }
            return true;
        }



        /// <summary>
        /// Icons pair with abilities by position. Binding goes both ways: the icon holds the
        /// ability, and the ability holds the icon. When there are more abilities than icon slots,
        /// an error is logged, the loop stops, and the extra abilities get no icon.
        /// </summary>
        private void LoadPassiveAbilityIcons()
        {
            List<BasePassiveAbility> passiveAbilities = _roleEntity.RoleState.PassiveAbilities;
            for (int i = 0; i < passiveAbilities.Count; i++)
            {
                if (i >= _uiPassiveAbilityIcons.Count)
                {
                    Debug.LogError("You Passive Ability is more than 3");
                    break;
                }
                BasePassiveAbility passiveAbility = _roleEntity.RoleState.PassiveAbilities[i];
                var icon = _uiPassiveAbilityIcons[i];
                icon.SetIcon(passiveAbility.Icon);
                icon.BindAbility(passiveAbility);
                passiveAbility.BindUI(icon);
                icon.Show(true);
            }
            // Slots left over after the abilities run out are hidden. For example, 2 abilities
            // with 3 slots hides slot 2.
            for (int i = passiveAbilities.Count; i < _uiPassiveAbilityIcons.Count; i++)
            {
                _uiPassiveAbilityIcons[i].Show(false);
            }
        }

        private void LoadActiveAbilityIcon()
        {
            // Only the first active ability's icon is shown. When the list is empty, the button
            // keeps whatever icon it had.
            if (_roleEntity.RoleState.ActiveAbilities.Count != 0)
            {
                _uiActiveAbilityButton?.SetIcon(_roleEntity.RoleState.ActiveAbilities[0].Icon);
            }
        }

        /// <summary>
        /// With force set, the root is shown or hidden at once and the method returns null.
        /// Otherwise, showing from hidden activates the root immediately. Hiding from visible plays
        /// "Hide" and deactivates the root when that animation completes, returning its Coroutine.
        /// A request for the state the root is already in does nothing and returns null.
        /// </summary>
        public Coroutine ShowDefense(bool visible, bool force)
        {
            if (force)
            {
                _defenseRoot.gameObject.SetActive(visible);
                return null;
            }

            if (IsDefenseVisible() == false && visible == true)
            {
                _defenseRoot.gameObject.SetActive(true);
            }
            else if (IsDefenseVisible() == true && visible == false)
            {
                Animator animator = _defenseRoot.GetComponent<Animator>();
                return animator.PlayAnimation("Hide", () => _defenseRoot.gameObject.SetActive(false));
            }
            return null;
        }

        public bool IsDefenseVisible()
        {
            // This uses activeSelf, so it reflects the root's own flag even when a parent is
            // inactive.
            return _defenseRoot.gameObject.activeSelf;
        }

        public void ShowDialogue(bool visible)
        {
            _uiTipsDialogue.Show(visible);
        }

        public Coroutine AnimateHideDialogue(Action endAction)
        {
            return _uiTipsDialogue.AnimateHideDialogue(endAction);
        }

        public void SetDialogueContent(string content)
        {
            _uiTipsDialogue.SetContent(content);
        }

        public void SetDialogueClickListener(Action onClick)
        {
            // The field is assigned, so each call replaces the previous click handler instead of
            // adding to it.
            _uiTipsDialogue.OnClick = onClick;
        }
    }
}
