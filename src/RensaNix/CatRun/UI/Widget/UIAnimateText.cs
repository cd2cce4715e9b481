/*
 * Wraps a child Animator and TextMeshProUGUI. It plays named clips, sets or restores the text
 * colour, and counts an integer label from its shown value to a target over half a second with
 * DOTween.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI.Widget
{
    public class UIAnimateText : MonoBehaviour
    {
        private Animator _animator;
        private TextMeshProUGUI _text;
        private Color _textColor;

        private void Awake()
        {
            _animator = GetComponentInChildren<Animator>();
            _text = GetComponentInChildren<TextMeshProUGUI>();
            // Remembers the starting colour so ResetColor can undo SetColor.
            _textColor = _text.color;
        }

        public Coroutine PlayAnimation(string clipName)
        {
            // Without an Animator, it logs and returns null instead of a Coroutine.
            if (_animator == null)
            {
                Debug.LogError("Can't find Animation");
                return null;
            }
            return _animator.PlayAnimation(clipName);
        }
        
        public void SetText(string text)
        {
            _text.text = text;
        }

        public void SetColor(Color color)
        {
            _text.color = color;
        }
        
        public void ResetColor()
        {
            _text.color = _textColor;
        }

        public void AnimateIntText(int to)
        {
            if (string.IsNullOrEmpty(_text.text))
            {
                return;
            }
            // The start value is parsed from the shown text, which throws if it isn't an integer.
            // A call during a running tween starts from the number shown at that moment.
            int from = int.Parse(_text.text);
            if (from != to)
            {
                // from holds the tween's state. For example, counting from 3 to 10, it is updated
                // and written to the label at each step over 0.5 seconds.
                DOTween.To(() => from,
                    value =>
                    {
                        from = value;
                        _text.text = value.ToString();
                    }, to, 0.5f)
                    ;
            }
        }
    }
}
