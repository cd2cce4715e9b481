/*
 * Shows a total-point number with an animator, a counting tween and a fading highlight sprite.
 * Awake finds the child Animator, the text and the "Highlight" sprite. AnimateIntText counts the
 * shown number toward a target. The two Highlight fades use fixed DOTween ids so that each cancels
 * the other. Enabling the object starts a fade-out, so the highlight begins hidden.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    public class UITotalPointText : MonoBehaviour
    {
        private Animator _animator;
        private TextMeshProUGUI _text;
        private SpriteRenderer _highlightSprite;

        private Tweener _animateTextTweener;

        public Transform Root { get { return transform.parent; } }

        private void Awake()
        {
            _animator = GetComponentInChildren<Animator>();
            _text = GetComponentInChildren<TextMeshProUGUI>();
            _highlightSprite = transform.RecursiveFind("Highlight").GetComponent<SpriteRenderer>();
        }

        private void OnEnable()
        {
            // Runs a fade-out, which deactivates the highlight sprite 0.2 s after the object is
            // enabled.
            Highlight(false);
        }

        public Coroutine PlayAnimation(string clipName)
        {
            if (_animator == null)
            {
                Debug.LogError("Can't find Animation");
                // A missing Animator returns null, so a caller yielding on the result waits only
                // one frame.
                return null;
            }

            return _animator.PlayAnimation(clipName);
        }

        public void SetText(string text)
        {
            _text.text = text;
        }

        public void AnimateIntText(int toNum)
        {
            // Empty text means no tween and the text stays empty. Any other text must parse as an
            // int.
            if (string.IsNullOrEmpty(_text.text))
            {
                return;
            }
            var fromNum = int.Parse(_text.text);
            if (_animateTextTweener != null)
            {
                // Any running count is killed first, so only one tween writes the text. The new
                // count starts from the currently shown value.
                _animateTextTweener.Kill();
            }
            // For example, text "10" with toNum 25 counts through the integers up to 25 over 0.5
            // s.
            _animateTextTweener = DOTween.To(() => {
                return fromNum; 
            }, value => {
                fromNum = value;
                _text.text = value.ToString();
            }, toNum, 0.5f).OnComplete(() =>
            {
                _animateTextTweener = null;
            });
        }

        public void Highlight(bool visible)
        {
            if (visible)
            {
                // The fade-in forces alpha to 0 and kills a pending fade-out, so that fade-out's
                // OnComplete cannot deactivate the sprite. It then raises alpha to 1 over 0.2 s.
                _highlightSprite.gameObject.SetActive(true);
                var fromColor = _highlightSprite.color;
                fromColor.a = 0;

                var toColor = fromColor;
                toColor.a = 1;

                _highlightSprite.color = fromColor;
                DOTween.Kill("TotalPointHightlightFadeOut");
                DOTween.To(() => { return fromColor; }, value => {
                    fromColor = value;
                    _highlightSprite.color = fromColor;
                }, toColor, 0.2f).SetId("TotalPointHightlightFadeIn");
            }
            else
            {
                // The fade-out always starts from alpha 1, even in the middle of a fade-in, and
                // deactivates the sprite when it completes.
                var fromColor = _highlightSprite.color;
                fromColor.a = 1;

                var toColor = fromColor;
                toColor.a = 0;

                _highlightSprite.color = fromColor;
                DOTween.Kill("TotalPointHightlightFadeIn");
                DOTween.To(() => { return fromColor; }, value => {
                    fromColor = value;
                    _highlightSprite.color = fromColor;
                }, toColor, 0.2f).OnComplete(() =>
                {
                    _highlightSprite.gameObject.SetActive(false);
                }).SetId("TotalPointHightlightFadeOut");
            }
        }

        /// <summary>
        /// 强制高亮
        /// </summary>
        public void ForceHighlight(bool visible)
        {
            // Switches the sprite on or off at once without touching running tweens, so a fade-out
            // already in progress still deactivates it when that fade-out completes.
            _highlightSprite.gameObject.SetActive(visible);
        }
    }
}
