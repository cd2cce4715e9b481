/*
 * Runs the main menu screen. On enter it shows the version text from a Resources text asset and
 * covers the screen with an opaque block image. One frame later it plays the external UI root's
 * "Enter" animation and fades the block out. OnRefresh fills in the player name from PlayerPrefs
 * and the difficulty label from the save, and enables Continue only for an existing save. Most
 * button handlers play a named state on _animator and then open a child form through
 * MainMenuUIFormManager. The other cleanup call, CleanChildUIForm, is skipped when the target form
 * is already contained. Other forms call ShowButtons, ShowLogo and RefreshUserName to adjust this
 * screen while they sit on top of it.
 */
using System;
using DG.Tweening;
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;
using TMPro;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.GameFramework.Analysis;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.IAP;
using RensaNix.CatRun.GameFramework.LoadSave;
using RensaNix.CatRun.GameFramework.Localization;
using RensaNix.CatRun.GameFramework.Sound;
using RensaNix.CatRun.GameFramework.Template;
using RensaNix.CatRun.Load;
using RensaNix.CatRun.Map;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.MainMenu
{
    public class UIFormMainMenu : MainMenuUIForm
    {
        /// <summary>
        /// Lives outside this form's hierarchy. Hide and Show switch it off and on along with the
        /// form, and OnEnter plays its Animator's "Enter" state.
        /// </summary>
        [SerializeField]
        private GameObject _externalUIRoot;
        [SerializeField]
        private TextMeshProUGUI _textVersion;
        [SerializeField]
        private Animator _animator;
        [SerializeField]
        private TextMeshProUGUI _textUserName;
        /// <summary>
        /// Full-screen cover that OnEnter makes opaque and then fades out, so the menu appears from
        /// behind it.
        /// </summary>
        [SerializeField]
        private Image _imageBlock;

        private Button _buttonContinue;
        private Button _buttonGameMode;
        private Button[] _allButtons;
        private Image _imageLogo;

        public override string FormName => MainMenuConsts.UIFormName.MainMenu;

        /// <summary>
        /// The lookups depend on child objects named exactly "ButtonContinue", "Buttonmode" and
        /// "Logo".
        /// </summary>
        private void Awake ()
        {
            _buttonContinue = transform.RecursiveFind("ButtonContinue").GetComponent<Button>();
            _buttonGameMode = transform.RecursiveFind("Buttonmode").GetComponent<Button>();
            _imageLogo = transform.RecursiveFind("Logo").GetComponent<Image>();

            // Collected once, and GetComponentsInChildren without includeInactive skips inactive
            // objects. Buttons that are inactive at Awake, or added later, are never toggled by
            // ShowButtons.
            _allButtons = transform.GetComponentsInChildren<Button>();
        }

        protected override void OnEnter ()
        {
            base.OnEnter ();
			UnityEngine.Debug.Log( "MainMenu Enter" );

            TextAsset ver = Resources.Load<TextAsset> ("Version");
            _textVersion.text = ver.text;

            Action onBlockFinish = () =>
            {
                _imageBlock.gameObject.SetActive (false);
            };

            // The alpha is forced back to 1 on every enter, so the fade always starts from a full
            // cover even if an earlier fade left the block transparent.
            _imageBlock.gameObject.SetActive (true);
            var tmpColor = _imageBlock.color;
            tmpColor.a = 1.0f;
            _imageBlock.color = tmpColor;

            // Waiting one frame lets the opaque block be shown before the Enter animation and the
            // fade start.
            Observable.NextFrame ().Subscribe (_ =>
            {
                _externalUIRoot.GetComponent<Animator> ().Play ("Enter");
                var targetColor = _imageBlock.color;
                targetColor.a = 0.0f;
                // Tweens the block's color from its current value to the same color with alpha 0
                // over 0.75 seconds. On completion the block object is deactivated so it no longer
                // covers the menu.
                DOTween.To (() => _imageBlock.color, color => _imageBlock.color = color, targetColor, 0.75f).OnComplete (() =>
                  {
                      onBlockFinish ();
                  });
            });
        }

        protected override void OnRefresh ()
        {
            RefreshUserName ();
            RefreshGameMode ();
            // Continue is usable only when the save reports it is not a new game.
            _buttonContinue.interactable = !SingletonBehaviour<LoadSave>.Instance.IfNewGame ();
        }

        /// <summary>
        /// Unlike the other handlers, this one cleans the child forms unconditionally before
        /// opening ChooseClass. It also drives the main panel and page-switch animators instead of
        /// _animator.
        /// </summary>
        public void StartNewGame ()
        {
            _animatorMainPanel.Play ("Hide");
            _animatorSwitchPage.Play ("ToChooseClass");
            MainMenuUIFormManager.CleanChildUIForm (this);
            MainMenuUIFormManager.OpenUIForm (MainMenuConsts.UIFormName.ChooseClass, false);
        }

        public void OpenSelectArchiveUI ()
        {
            PlayAnimation ("MainMenuStart");
            if (!MainMenuUIFormManager.ContainUIForm (MainMenuConsts.UIFormName.SelectArchive))
            {
                MainMenuUIFormManager.CleanChildUIForm (this);
            }
            MainMenuUIFormManager.OpenUIForm (MainMenuConsts.UIFormName.SelectArchive, false);
        }

        public void OpenSettingsUI ()
        {
            PlayAnimation ("MainMenuSettings");
            if (!MainMenuUIFormManager.ContainUIForm (MainMenuConsts.UIFormName.Settings))
            {
                MainMenuUIFormManager.CleanChildUIForm (this);
            }
            MainMenuUIFormManager.OpenUIForm (MainMenuConsts.UIFormName.Settings, false);
        }

        /// <summary>
        /// Static, so a single delegate wrapping Application.Quit is created on the first QuitGame
        /// call and shared by every instance afterwards.
        /// </summary>
        private static AnimationHelper.OnAnimationComplete onQuitGame;

        public void QuitGame ()
        {
            if (onQuitGame == null)
            {
                onQuitGame = new AnimationHelper.OnAnimationComplete (Application.Quit);
            }
            // Application.Quit is not called directly; it is handed to PlayAnimation as the
            // completion callback of "MainMenuQuit".
            PlayAnimation ("MainMenuQuit", onQuitGame);
        }

        private void PlayAnimation (string animationName)
        {
            // Layer -1 with normalized time 0 restarts the named state from its beginning, even
            // when that state is already playing.
            _animator.Play (animationName, -1, 0.0f);
        }

        private void PlayAnimation (string animationName, AnimationHelper.OnAnimationComplete onComplete)
        {
            _animator.PlayAnimation (animationName, onComplete);
        }

        /// <summary>
        /// The external root is hidden after the base hide, and only when it is active, so repeated
        /// hides are harmless.
        /// </summary>
        public override void Hide (bool force = false)
        {
            base.Hide (force);
            if (_externalUIRoot.activeSelf)
            {
                _externalUIRoot.SetActive (false);
            }
        }

        public override void Show ()
        {
            base.Show ();
            if (!_externalUIRoot.activeSelf)
            {
                _externalUIRoot.SetActive (true);
            }
        }

        public void RefreshUserName ()
        {
            _textUserName.text = PlayerPrefs.GetString (PlayerPrefsKey.UserName);
        }

        /// <summary>
        /// Routes through the private OpenUIForm, so the Loading form is opened before LoadManager
        /// starts loading "Main".
        /// </summary>
        public void ContinueGame ()
        {
            OpenUIForm (MainMenuConsts.UIFormName.Loading);
            SingletonBehaviour<LoadManager>.Instance.Load ("Main");
        }

        /// <summary>
        /// Toggles every button collected in Awake. With includeLogo false, the logo keeps its
        /// state; the language screen uses that to hide only the buttons.
        /// </summary>
        public void ShowButtons (bool visible, bool includeLogo = true)
        {
            foreach (var button in _allButtons)
            {
                button.gameObject.SetActive (visible);
            }
            if (includeLogo)
            {
                _imageLogo.gameObject.SetActive (visible);
            }
        }

        public void ShowStartTips ()
        {
            MainMenuUIFormManager.CleanChildUIForm (this);
            MainMenuUIFormManager.OpenUIForm (MainMenuConsts.UIFormName.StartTips, false);
        }

        [SerializeField]
        private Animator _animatorSwitchPage;
        [SerializeField]
        private Animator _animatorMainPanel;
        /// <summary>
        /// Opens the WaitLogin form first and then starts IAP purchasing initialization.
        /// </summary>
        public void StartLogin ()
        {
            MainMenuUIFormManager.CleanChildUIForm (this);
            MainMenuUIFormManager.OpenUIForm (MainMenuConsts.UIFormName.WaitLogin, false);
            SingletonBehaviour<IAPManager>.Instance.InitializePurchasing ();
        }

        public void ShowGameMode ()
        {
            PlayAnimation ("MainMenuMode");
            if (!MainMenuUIFormManager.ContainUIForm (MainMenuConsts.UIFormName.GameMode))
            {
                MainMenuUIFormManager.CleanChildUIForm (this);
            }
            MainMenuUIFormManager.OpenUIForm (MainMenuConsts.UIFormName.GameMode, false);
        }

        /// <summary>
        /// The saved mode is an integer cast to Mode. Hard also appends the unlocked HardLevel
        /// after a space; for example, level 3 shows the localized hard label followed by " 3". Any
        /// value outside the three cases throws IndexOutOfRangeException.
        /// </summary>
        public void RefreshGameMode ()
        {
            TextMeshProUGUI buttonText = _buttonGameMode.GetComponentInChildren<TextMeshProUGUI> ();
            Mode curMode = (Mode) SingletonBehaviour<LoadSave>.Instance.ReadMode ();
            switch (curMode)
            {
                case Mode.Simple:
                    buttonText.text = ScriptLocalization.UI_Start_GameMode.Mode_Easy;
                    break;
                case Mode.Hard:
                    buttonText.text = ScriptLocalization.UI_Start_GameMode.Mode_Hard + " " + SingletonBehaviour<LoadSave>.Instance.LoadUnlock().HardLevel;
                    break;
                case Mode.Endless:
                    buttonText.text = ScriptLocalization.UI_Start_GameMode.Mode_Infinite;
                    break;
                default:
                    throw new IndexOutOfRangeException ();
            }
        }
        public void ShowStatistics ()
        {
            PlayAnimation ("MainMenuStatistics");
            OpenUIForm (MainMenuConsts.UIFormName.Statistics);
        }

        /// <summary>
        /// Shared open pattern: skip the cleanup when the form is already contained, then open it
        /// with false as the second argument.
        /// </summary>
        private void OpenUIForm (string uiForm)
        {
            if (!MainMenuUIFormManager.ContainUIForm (uiForm))
            {
                MainMenuUIFormManager.CleanChildUIForm (this);
            }
            MainMenuUIFormManager.OpenUIForm (uiForm, false);
        }

        public void ShowLogo (bool visible)
        {
            _imageLogo.gameObject.SetActive (visible);
        }
    }
}
