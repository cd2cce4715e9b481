/*
 * Drives one selectable reward card: it shows a description and sprite, highlights on pointer
 * enter, and turns a finished tap gesture into a single click. Taps feed a bool subject whose
 * DistinctUntilChanged and Where filters pass only a change to true. OnEnable pushes false, so at
 * most one click gets through per enable. A click calls OnClickStart with Index, plays the
 * animator's Click animation, and calls OnClickEnd with Index once that coroutine completes.
 */
using System;
using System.Collections;
using TMPro;
using UniRx;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    public class UIRewardItem : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        public int Index;
        public Action<int> OnClickEnd;
        public Action<int> OnClickStart;

        /// <summary>
        /// Not serialized, so it starts false on every load and clicks are ignored until the owner
        /// sets it.
        /// </summary>
        [NonSerialized]
        public bool Interactive;
        
        private TextMeshProUGUI _textDescription;
        private SpriteRenderer _imageHighlight;
        private Animator _animator;
        private Image _imageReward;

        private Subject<bool> _clickSubject;

        private void Awake()
        {
            _textDescription = GetComponentInChildren<TextMeshProUGUI>();
            _imageHighlight = transform.RecursiveFind("Highlight").GetComponent<SpriteRenderer>();
            _imageReward = transform.RecursiveFind("Image/Content").GetComponent<Image>();
            _animator = GetComponent<Animator>();

            // Created in Awake, which Unity runs before OnEnable, so the OnNext(false) there
            // always has a subscriber.
            _clickSubject = new Subject<bool>();
            _clickSubject
                .DistinctUntilChanged()
                .Where(isClick => isClick)
                .Subscribe(_ => { Click(); });
        }

        private void OnDestroy()
        {
            _clickSubject.Dispose();
        }

        private void OnEnable()
        {
            Highlight(false);
            // Resets the subject to false so the next tap counts as a change again.
            _clickSubject.OnNext(false);
        }

        public void SetDescription(string text, Sprite image)
        {
            _textDescription.text = text;
            _imageReward.sprite = image;
        }

        #region 事件

        /// <summary>
        /// Only the Ended state pushes true; every other gesture state returns early.
        /// </summary>
        public void OnTap(DigitalRubyShared.GestureRecognizer gesture)
        {
            if (gesture.State != DigitalRubyShared.GestureRecognizerState.Ended)
            {
                return;
            }

            _clickSubject.OnNext(true);
        }

        private void Click()
        {
            // The true value has already been consumed by this point. A tap while not interactive
            // therefore still blocks later taps until the next OnEnable.
            if (!Interactive)
            {
                return;
            }
            OnClickStart?.Invoke(Index);
            
            ClickCoroutine()
                .ToObservable()
                .Subscribe(_ =>
                {
                    OnClickEnd?.Invoke(Index);
                });
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            Highlight(true);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            Highlight(false);
        }

        #endregion

        #region 表现

        private void Highlight(bool highlight)
        {
            if (IsHighlight() != highlight)
            {
                _imageHighlight.gameObject.SetActive(highlight);
            }
        }

        private bool IsHighlight()
        {
            return _imageHighlight.gameObject.activeSelf;
        }

        public void PlayAnimation(string animaName)
        {
            _animator.PlayAnimation(animaName);
        }

        #endregion

        private IEnumerator ClickCoroutine()
        {
            yield return _animator.PlayAnimation("Click");
        }
    }
}
