/*
 * Shows a dialogue bubble with text, raises OnClick when a tap gesture ends, and can hide itself
 * through its Hide animation.
 */
using TMPro;
using UnityEngine;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    public class UITipsDialogue : MonoBehaviour
    {
        public System.Action OnClick;

        private Animator _animator;
        private TextMeshProUGUI _text;

        private void Awake()
        {
            _animator = GetComponent<Animator>();
            _text = GetComponentInChildren<TextMeshProUGUI>();
        }

        /// <summary>
        /// Only the Ended state fires OnClick, so one tap raises it once.
        /// </summary>
        public void OnTap(DigitalRubyShared.GestureRecognizer gesture)
        {
            if (gesture.State == DigitalRubyShared.GestureRecognizerState.Ended)
            {
                OnClick?.Invoke();
            }
        }

        public void Show(bool visible)
        {
            gameObject.SetActive(visible);
        }

        /// <summary>
        /// endAction runs first and the object is deactivated after it, both inside the callback
        /// given with the Hide animation.
        /// </summary>
        public Coroutine AnimateHideDialogue(System.Action endAction)
        {
            return _animator.PlayAnimation("Hide", () =>
            {
                endAction?.Invoke();
                Show(false);
            });
        }

        public void SetContent(string text)
        {
            _text.text = text;
        }
    }
}
