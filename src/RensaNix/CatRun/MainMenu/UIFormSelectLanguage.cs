/*
 * Language screen shown before login on first run. While it is open, the main menu's buttons are
 * hidden and the logo is left as is. On exit the buttons come back. A toggle stores whether the
 * screen should be hidden next time as 1 or 0 under "SelectLanguageHide". GoNext closes the screen
 * and, if IAP is not yet initialized, opens WaitLogin and hands it EnterMainMenu to call once
 * login finishes; otherwise it enters at once. Entering opens StartTips and then, if
 * MainMenuManager asks for it, the Warning form.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.GameFramework.Analysis;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.IAP;
using RensaNix.CatRun.GameFramework.Localization;
using RensaNix.CatRun.GameFramework.Sound;
using RensaNix.CatRun.GameFramework.Template;
using RensaNix.CatRun.Load;

namespace RensaNix.CatRun.MainMenu
{
    public class UIFormSelectLanguage : MainMenuUIForm
    {
        [SerializeField]
        private Toggle _toggleHide;

        public override string FormName => MainMenuConsts.UIFormName.SelectLanguage;


        /// <summary>
        /// The listener is registered once in Init, so every later change of the toggle writes the
        /// preference.
        /// </summary>
        public override void Init ()
        {
            _toggleHide.onValueChanged.AddListener (HandleHideSetting);
        }


        private void HandleHideSetting (bool isHide)
        {
            PlayerPrefs.SetInt (PlayerPrefsKey.SelectLanguageHide, isHide ? 1 : 0);
        }


        protected override void OnEnter ()
        {
            // The MainMenu form must be a UIFormMainMenu for the ShowButtons call below.
            UIFormMainMenu uiFormMainMenu = MainMenuUIFormManager.GetUIForm (MainMenuConsts.UIFormName.MainMenu) as UIFormMainMenu;
            uiFormMainMenu.ShowButtons (false, false);

            // Setting isOn raises onValueChanged when the value actually changes. A toggle left on
            // from an earlier visit therefore also writes 0 to the preference here.
            _toggleHide.isOn = false;
        }

        protected override void OnExit ()
        {
            Debug.Log ("UIFormSelectLanguage OnExit");
            UIFormMainMenu uiFormMainMenu = MainMenuUIFormManager.GetUIForm (MainMenuConsts.UIFormName.MainMenu) as UIFormMainMenu;
            uiFormMainMenu.ShowButtons (true, false);
        }

        public void GoNext ()
        {
            // The screen closes first, so OnExit restores the main menu buttons before the next
            // forms open.
            Close ();
            if (!SingletonBehaviour<IAPManager>.Instance.IsInitialized ())
            {
                MainMenuUIFormManager.OpenUIForm (MainMenuConsts.UIFormName.WaitLogin, false);
                // WaitLogin must be opened before GetUIForm can return it and have OnLoginFinish
                // assigned.
                UIFormWaitLogin uiForm = MainMenuUIFormManager.GetUIForm (MainMenuConsts.UIFormName.WaitLogin) as UIFormWaitLogin;
                uiForm.OnLoginFinish = EnterMainMenu;
            }
            else
            {
                EnterMainMenu ();
            }
        }

        /// <summary>
        /// StartTips is opened before Warning, so Warning, when it is shown, is opened last.
        /// </summary>
        private void EnterMainMenu ()
        {
            ShowStartTips ();
            ShowWarning ();
        }

        private void ShowStartTips ()
        {
            MainMenuUIFormManager.OpenUIForm (MainMenuConsts.UIFormName.StartTips, false);
        }

        private void ShowWarning ()
        {
            MainMenuManager mainMenuManager = GameManagerEntry.GetManager<MainMenuManager> ();
            if (mainMenuManager.ShouldShowWarning)
            {
                MainMenuUIFormManager.OpenUIForm (MainMenuConsts.UIFormName.Warning, false);
            }

        }


    }
}
