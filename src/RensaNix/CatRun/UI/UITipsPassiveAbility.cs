/*
 * Battle UI icon for one passive ability. It shows the ability's icon and a greyed-out or closed
 * state, refreshes its tooltip whenever an UpdateBattleRound message arrives while it is enabled,
 * and toggles the bound ability on tap when it is allowed to. BindAbility must be called before
 * Show(true), tapping, or building the tooltip, because all of these read the bound ability. A
 * small number or text badge can be set and shown for abilities that want one.
 */
using System.Collections.Generic;
using System.Linq;
using com.ootii.Messages;
using DigitalRubyShared;
using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    public class UITipsPassiveAbility : UIBaseTips
    {
        [SerializeField]
        private UIFormBattle.TipsType _tipsType;
        
        private Image _image;
        private BasePassiveAbility _passiveAbility;
        private Animator _animator;
        private SpriteRenderer _highlight;
        private SpriteRenderer _spriteInteractable;
        private Transform _effectRoot;
        private NumTips _numTips;

        protected override UIFormBattle.TipsType _TipsType => _tipsType;

        public bool Interactable { get; set; }
        public bool LockInteractable { get; set; }

        public Transform EffectRoot => _effectRoot;

        /// <summary>
        /// Child parts are found by the names Highlight, Close, Effect and SmallTips, so the prefab
        /// must contain those children. Tapping starts disabled until a caller sets Interactable.
        /// </summary>
        private void Awake()
        {
            _image = GetComponentInChildren<Image>();
            _animator = GetComponentInChildren<Animator>();
            _highlight = transform.RecursiveFind("Highlight").GetComponent<SpriteRenderer>();
            _spriteInteractable = transform.RecursiveFind("Close").GetComponent<SpriteRenderer>();
            _effectRoot = transform.RecursiveFind("Effect");
            _numTips = new NumTips(transform.RecursiveFind("SmallTips"));
            Interactable = false;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Every enable starts with the highlight hidden.
            Highlight(false);
            
            // The subscription is added here and removed in OnDisable, so only enabled icons
            // respond to round updates.
            MessageDispatcher.AddListenerImmediate("UpdateBattleRound", HandleUpdateBattleRound);
        }

        private void HandleUpdateBattleRound(IMessage rmessage)
        {
            UpdateTips();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            MessageDispatcher.RemoveListenerImmediate("UpdateBattleRound", HandleUpdateBattleRound);
        }

        public void SetIcon(Sprite sprite)
        {
            _image.sprite = sprite;
        }

        public void Show(bool visible)
        {
            // XOR is true only when the requested state differs from the current one, so SetActive
            // is called only on a real change.
            if (IsVisible() ^ visible)
            {
                gameObject.SetActive(visible);
            }

            // The visuals are refreshed on every request to show, even when the icon was already
            // visible.
            if (visible) RefreshPassiveUI();
        }

        public bool IsVisible()
        {
            return gameObject.activeSelf;
        }

        public void BindAbility(BasePassiveAbility ability)
        {
            _passiveAbility = ability;
        }

        public void PlayAnimationImmediate(string animationName, int layer)
        {
            // Play restarts the state from normalized time 0 on the given layer; when the animator
            // is inactive, the call is skipped.
            if (_animator.isActiveAndEnabled)
            {
                _animator.Play(animationName, layer, 0);
            }
        }

        public Coroutine PlayAnimation(string animationName)
        {
            // Returns null when the animator is inactive; a Unity coroutine that yields null
            // simply resumes on the next frame.
            if (_animator.isActiveAndEnabled)
            {
                return _animator.PlayAnimation(animationName);
            }
            return null;
        }

        private void Highlight(bool visible)
        {
            if (IsHighlight() ^ visible)
            {
                _highlight.gameObject.SetActive(visible);
            }
        }

        private bool IsHighlight()
        {
            return _highlight.gameObject.activeSelf;
        }

        protected override string[] GetTipsInfos()
        {
            // The ability's descriptions are copied into a list so that a line can be put in front
            // of them.
            List<string> descriptions = _passiveAbility.GetFullDescriptions().ToList();

            // Only icons of the Passive tips type get the on/off hint line; other types show the
            // ability text alone.
            if (_TipsType == UIFormBattle.TipsType.Passive)
            {
                string toggleDesc = null;
                // The enable hint is shown only when tapping would really toggle the ability,
                // which matches the guard in OnTap.
                if (Interactable && !LockInteractable)
                {
                    toggleDesc = ScriptLocalization.CodeText_BattleTips.Passive_OnOff_Enable;
                }
                else
                {
                    toggleDesc = ScriptLocalization.CodeText_BattleTips.Passive_OnOff_Disable;
                }

                descriptions.Insert(0, toggleDesc);
            }

            return descriptions.ToArray();
        }

        public void OnTap(GestureRecognizer gesture)
        {
            // Acts only once the gesture has ended, so a single tap toggles the ability once.
            if (gesture.State == GestureRecognizerState.Ended)
            {
                // LockInteractable overrides Interactable: a locked icon ignores taps even when it
                // is interactable.
                if (LockInteractable || !Interactable)
                {
                    return;
                }

                _passiveAbility.ToggleActivate();
                RefreshPassiveUI();
            }
        }

        public void RefreshPassiveUI()
        {
            // The Close sprite is shown whenever the ability is not effective.
            _spriteInteractable.gameObject.SetActive(!_passiveAbility.IsEffective);
            // The icon is tinted gray when the ability is not usable and white otherwise,
            // independent of the Close sprite.
            if (!_passiveAbility.Usable)
            {
                _image.color = Color.gray;
            }
            else
            {
                _image.color = Color.white;
            }
        }

        public void SetNumTips(int num)
        {
            _numTips.Text.text = num.ToString();
        }
        
        public void SetStringTips(string tips)
        {
            _numTips.Text.text = tips;
        }
        
        public void ShowNumTips(bool visible)
        {
            _numTips.Show(visible);
        }

        /// <summary>
        /// Small badge under SmallTips; its text component is found once, on a child named
        /// TextTips.
        /// </summary>
        private class NumTips
        {
            public Transform Root;
            public TextMeshProUGUI Text;

            public NumTips(Transform root)
            {
                Root = root;
                Text = Root.RecursiveFind("TextTips").GetComponent<TextMeshProUGUI>();
            }

            public void Show(bool visible)
            {
                Root.gameObject.SetActive(visible);
            }
        }
    }
}
