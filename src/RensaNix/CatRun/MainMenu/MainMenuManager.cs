/*
 * Opens the main menu when the scene starts and, unless the player chose to hide it, opens the
 * language form over it without hiding the menu.
 */
using UnityEngine;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.MainMenu
{
    /// <summary>
    /// 主菜单场景的入口: 先打开主菜单, 首次运行 (没有勾选 "不再显示") 时再打开语言界面
    /// </summary>
    public class MainMenuManager : GameManagerComponent
    {
        /// <summary>进入主菜单时是否显示警告界面</summary>
        [SerializeField]
        private bool _shouldShowWarning;

        public bool ShouldShowWarning => _shouldShowWarning;

        private void Start()
        {
            var uiFormManager = GameManagerEntry.GetManager<MainMenuUIFormManager>();
            uiFormManager.OpenUIForm(MainMenuConsts.UIFormName.MainMenu, false);
            // GetInt returns 0 for a missing key, so only a stored 1 skips the language form.
            if (PlayerPrefs.GetInt(PlayerPrefsKey.SelectLanguageHide) != 1)
            {
                uiFormManager.OpenUIForm(MainMenuConsts.UIFormName.SelectLanguage, false);
            }
        }
    }
}
