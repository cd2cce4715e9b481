/*
 * Yes/no dialog that holds a one-shot callback; only Confirm invokes it, after the form has
 * closed.
 */
using System;

namespace RensaNix.CatRun.MainMenu
{
    /// <summary>
    /// 新游戏会覆盖已有存档时先询问; 确认后关闭并调用 OnConfirm, 取消则只关闭
    /// </summary>
    public class UIFormConfirmOverwrite : MainMenuUIForm
    {
        public override string FormName => MainMenuConsts.UIFormName.ConfirmOverwrite;

        public Action OnConfirm { get; set; }

        public void Confirm()
        {
            Action onConfirm = OnConfirm;
            // Cleared before closing so that a later opening starts without the old callback.
            OnConfirm = null;
            Close();
            onConfirm?.Invoke();
        }

        public void Cancel()
        {
            OnConfirm = null;
            Close();
        }
    }
}
