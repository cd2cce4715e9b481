/*
 * Drives the active-ability button. OnTap plays the click animation and invokes OnClick only when
 * the gesture has ended and the button is not disabled, not locked, and interactable. Interactable
 * changes the visuals only when RefreshUI applies shader desaturation or RefreshInteractable
 * updates the highlight and particle rate. Setting the property alone shows nothing.
 */
using System;
using RensaNix.CatRun.Attributes;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;
using UnityEngine;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Utility;
using UniRx;
using UnityEngine.EventSystems;

namespace RensaNix.CatRun.UI
{
    public class UIActiveAbilityButton : UIBaseTips
    {
        [SerializeField] private SpriteRenderer _highlight;
        [SerializeField] private Animator _animator;
        [SerializeField] private ParticleSystem _particleSystem;

        private SpriteRenderer _icon;
        private RoleEntity _player;

        public Action OnClick;


        private Renderer _modelRenderer;
        private Renderer _iconRenderer;
        private MaterialPropertyBlock _propertyBlock;

        /// <summary>
        /// Setting this alone updates no visuals. Call RefreshUI or RefreshInteractable afterwards.
        /// </summary>
        public bool Interactable { set; get; }

        /// <summary>
        /// Blocks taps independently of Interactable. Active8 sets it for the length of a cast.
        /// </summary>
        public bool LockInteractable { set; get; }

        public bool DisableClick { set; get; }

        void Awake()
        {
            _icon = transform.RecursiveFind("Icon").GetComponent<SpriteRenderer>();
            // Refers to the same component as _icon.
            _iconRenderer = _icon.GetComponent<SpriteRenderer>();

            _modelRenderer = GetComponent<MeshRenderer>();
            _propertyBlock = new MaterialPropertyBlock();
        }

        protected override void Start()
        {
            base.Start();
            // _player is used later by GetTipsInfos.
            _player = _battleManager.PlayerEntity;
            Interactable = false;
            RefreshInteractable();
        }

        /// <summary>
        /// 改变主动技能按钮是否高亮
        /// </summary>
        /// <param name="visible"></param>
        public void Highlight(bool visible)
        {
            // The XOR is true only when the current state differs from the requested one, so
            // SetActive is called only on a change.
            if ((IsHighlight() ^ visible) == true)
            {
                _highlight.gameObject.SetActive(visible);
            }
        }

        private bool IsHighlight()
        {
            return _highlight.gameObject.activeSelf;
        }

        public void SetIcon(Sprite icon)
        {
            _icon.sprite = icon;
        }

        protected override string[] GetTipsInfos()
        {
            // Only the first active ability's description is shown. Null is returned when the role
            // has none.
            if (_player.RoleState.ActiveAbilities.Count > 0)
            {
                return new[] {_player.RoleState.ActiveAbilities[0].RuntimeDesc};
            }

            return null;
        }

        public void OnTap(DigitalRubyShared.GestureRecognizer gesture)
        {
            if (gesture.State != DigitalRubyShared.GestureRecognizerState.Ended)  // 忽略中途状态 
                return;

            if (DisableClick)
            {
                return;
            }

            if (LockInteractable)
            {
                return;
            }

            if (!Interactable)
            {
                return;
            }

            _animator.Play("ActiveAbilityClick");
            OnClick?.Invoke();
        }

        public void RefreshUI()
        {
            // Writes 0 to the shader properties when interactable and 1 otherwise.
            var n = Interactable ? 0 : 1;

            // The shared block is re-read from each renderer before being set, so each renderer
            // keeps its own other properties.
            _modelRenderer.GetPropertyBlock(_propertyBlock);
            _propertyBlock.SetFloat("_desaturate_2", n);
            _modelRenderer.SetPropertyBlock(_propertyBlock);

            _iconRenderer.GetPropertyBlock(_propertyBlock);
            _propertyBlock.SetFloat("_desaturate", n);
            _iconRenderer.SetPropertyBlock(_propertyBlock);
        }

        public void RefreshInteractable()
        {
            Highlight(Interactable);

            var emission = _particleSystem.emission;
            // Emits 15 particles per second while interactable and none otherwise.
            emission.rateOverTime = Interactable ? 15 : 0;
        }
    }
}
