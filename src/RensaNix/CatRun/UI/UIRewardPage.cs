/*
 * Shows reward cards over a dimmed, blurred battle camera and reports the chosen one. Open tweens
 * the camera effects and calls Show, which activates the page and fills cards from the rewards
 * given to SetRewards beforehand. Clicking a card first restores the camera and plays Disappear on
 * the other elements, then SelectRewardItem passes its index to RewardManager and hides the page;
 * the close button hides instead after its Click animation. Hide raises OnHide once per visible
 * period.
 */
using Colorful;
using DG.Tweening;
using Sirenix.Utilities;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using RensaNix.CatRun.Map.Battle.Item;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    public class UIRewardPage : MonoBehaviour
    {
        /// <summary>
        /// Tween durations in seconds for the camera fade in and out.
        /// </summary>
        protected const float _CameraAnimationFadeIn = 1;
        protected const float _CameraAnimationFadeOut = 1;

        public Camera BattleCamera;

        //退出回调
        public System.Action OnHide;

        private UIRewardItem[] _uiRewardItems;
        private Button _buttonClose;
        private TextMeshProUGUI _textInfo;

        private IReadOnlyList<RewardEntity> _rewardEntities;
        private RewardManager _rewardManager;

        /// <summary>
        /// Camera effect values captured when the transition starts, so HideTransition can tween
        /// back to them.
        /// </summary>
        private float _brightnessStart;
        private float _gaussianBlurStart;

        private void Awake()
        {
            _uiRewardItems = GetComponentsInChildren<UIRewardItem>();
            // The click handlers read _buttonClose and _textInfo only when invoked, so assigning
            // them further down in Awake is in time.
            _uiRewardItems.ForEach(item =>
            {
                item.OnClickStart = (index) =>
                {
                    SetItemsInteractive(false);
                    HideTransition();
                    _buttonClose.GetComponent<Animator>().Play("Disappear");
                    _textInfo.GetComponent<Animator>().Play("Disappear");
                    // Only the clicked card stays visible; the rest play Disappear.
                    _uiRewardItems.Where(rewardItem => rewardItem.Index != index)
                        .ForEach(ui => ui.PlayAnimation("Disappear"));
                };
            });
            _uiRewardItems.ForEach(item =>
            {
                item.OnClickEnd = SelectRewardItem;
            });
            _buttonClose = transform.RecursiveFind("ButtonClose").GetComponent<Button>();
            _buttonClose.onClick.AddListener(Close);
            _textInfo = transform.RecursiveFind("TextInfo").GetComponent<TextMeshProUGUI>();
        }

        private void Start()
        {
            _rewardManager = GameFramework.Base.GameManagerEntry.GetManager<RewardManager>();
        }

        void SelectRewardItem(int index)
        {
            Debug.Log("SelectRewardItem:" + index);
            _rewardManager.SelectReward(index);
            Hide();
        }

        public void SetRewards(IReadOnlyList<RewardEntity> rewards)
        {
            _rewardEntities = rewards;
        }

        public void Show()
        {
            // Only the call that makes the page visible refreshes the cards; Show on a visible
            // page just re-enables clicks, so rewards set meanwhile are not shown.
            if (IsVisible() == false)
            {
                gameObject.SetActive(true);
                UpdateRewardsUI();
            }
            SetItemsInteractive(true);
        }

        void SetItemsInteractive(bool interactive)
        {
            _uiRewardItems.ForEach(uiItem =>
            {
                uiItem.Interactive = interactive;
            });
        }

        private void ShowTransitionEffect()
        {
            if (BattleCamera != null)
            {
                BrightnessContrastGamma brightness = BattleCamera.GetComponent<BrightnessContrastGamma>();
                GaussianBlur gaussianBlur = BattleCamera.GetComponent<GaussianBlur>();
                _brightnessStart = brightness.Brightness;
                _gaussianBlurStart = gaussianBlur.Amount;
                // Both effects tween from their current values toward fixed targets over the
                // fade-in time.
                DOTween.To(() => brightness.Brightness, value => brightness.Brightness = value, -30, _CameraAnimationFadeIn);
                DOTween.To(() => gaussianBlur.Amount, value => gaussianBlur.Amount = value, 1, _CameraAnimationFadeIn);                
            }
        }

        public void Hide()
        {
            Debug.Log("Hide");
            // The visibility check keeps OnHide to pages that actually go from shown to hidden.
            if (IsVisible())
            {                
                gameObject.SetActive(false);

                OnHide?.Invoke();
            }
        }

        public void Open()
        {
            ShowTransitionEffect();
            Show();
        }

        private void Close()
        {
            _uiRewardItems.ForEach(item =>
            {
                item.PlayAnimation("Disappear");
            });
            _textInfo.GetComponent<Animator>().Play("Disappear");
            // The camera restore and Hide are passed as the completion callback of the close
            // button's Click animation.
            _buttonClose.GetComponent<Animator>().PlayAnimation("Click", () =>
            {
                HideTransition();
                Hide();
            });
        }

        public void HideTransition()
        {
            if (BattleCamera != null)
            {
                BrightnessContrastGamma brightness = BattleCamera.GetComponent<BrightnessContrastGamma>();
                GaussianBlur gaussianBlur = BattleCamera.GetComponent<GaussianBlur>();
                DOTween.To(() => brightness.Brightness, value => brightness.Brightness = value, _brightnessStart, _CameraAnimationFadeOut);
                DOTween.To(() => gaussianBlur.Amount, value => gaussianBlur.Amount = value, _gaussianBlurStart, _CameraAnimationFadeOut);
            }            
        }

        public bool IsVisible()
        {
            return gameObject.activeSelf;
        }

        private void UpdateRewardsUI()
        {
            // A count mismatch is only logged: cards beyond the rewards are hidden and rewards
            // beyond the cards are not shown, so with 3 cards and 2 rewards the third card is
            // deactivated.
            if (_uiRewardItems.Length != _rewardEntities.Count)
            {
                Debug.LogError($"UI Count:{_uiRewardItems.Length} != Entity Count:{_rewardEntities.Count}");
            }

            for (int i = 0; i < _uiRewardItems.Length; i++)
            {
                // 奖励少于卡片时, 多出的卡片隐藏
                _uiRewardItems[i].gameObject.SetActive(i < _rewardEntities.Count);
                if (i < _rewardEntities.Count)
                {
                    _uiRewardItems[i].SetDescription(_rewardEntities[i].GetContentDescription(), _rewardEntities[i].Image);
                }
            }
        }        
    }
}
