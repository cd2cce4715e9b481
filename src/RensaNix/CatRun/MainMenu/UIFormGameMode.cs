/*
 * Stores the chosen game mode in the unlock save, updates the main menu's mode label and then
 * closes.
 */
using RensaNix.CatRun.GameFramework.LoadSave;
using RensaNix.CatRun.GameFramework.Template;

namespace RensaNix.CatRun.MainMenu
{
    /// <summary>
    /// 选择游戏模式: 按钮传入 Mode 的值, 存入解锁记录, 刷新主菜单的模式文字后关闭
    /// </summary>
    public class UIFormGameMode : MainMenuUIForm
    {
        public override string FormName => MainMenuConsts.UIFormName.GameMode;

        public void ChooseMode(int mode)
        {
            var loadSave = SingletonBehaviour<LoadSave>.Instance;
            loadSave.Unlock.Cmode = mode;
            loadSave.SaveUnlockOnly();
            // The cast yields null when the main menu form is not open, so this form relies on
            // being opened over it.
            var uiFormMainMenu = MainMenuUIFormManager.GetUIForm(MainMenuConsts.UIFormName.MainMenu) as UIFormMainMenu;
            uiFormMainMenu.RefreshGameMode();
            Close();
        }
    }
}
