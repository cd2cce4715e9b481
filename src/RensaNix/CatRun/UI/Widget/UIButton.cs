/*
 * A tappable TextMeshPro button: a finished tap gesture invokes OnClick only while Interactable is
 * true, and changing Interactable sets the background sprite's alpha to 0 or 1 while keeping its
 * RGB color.
 */
using DigitalRubyShared;
using System;
using TMPro;
using UnityEngine;

namespace RensaNix.CatRun.UI.Widget
{
    public class UIButton : MonoBehaviour
    {
        [SerializeField]
        private TextMeshProUGUI _text;
        [SerializeField]
        private SpriteRenderer _background;
        /// <summary>
        /// Starts true; the background alpha stays as authored until the setter first runs.
        /// </summary>
        private bool _interactable = true;

        public Action OnClick;

        public TextMeshProUGUI Text
        {
            get => _text;
        }

        public bool Interactable
        {
            get { return _interactable; }
            set
            {
                _interactable = value;
                if (_background != null) {
                    float fadeValue = !_interactable ? 0.0f : 1.0f;
                    _background.color = new Color(_background.color.r, _background.color.g, _background.color.b, fadeValue);
                }
            }
        }

        public void OnTap(GestureRecognizer gesture)
        {
            if (gesture.State == GestureRecognizerState.Ended && Interactable)
            {
                OnClick?.Invoke();
            }
        }

        public bool IsVisible()
        {
            // activeSelf ignores parent objects, so this stays true under an inactive parent.
            return gameObject.activeSelf;
        }
    }
}
