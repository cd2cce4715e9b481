/*
 * Waits for the store to initialize: entering starts initialization if needed, and Update polls
 * every frame until it is done, then closes and runs the one-shot callback.
 */
using System;
using RensaNix.CatRun.GameFramework.IAP;
using RensaNix.CatRun.GameFramework.Template;

namespace RensaNix.CatRun.MainMenu
{
    /// <summary>
    /// 等待登录商店: 打开时开始登录, 登录完成后关闭并调用 OnLoginFinish
    /// </summary>
    public class UIFormWaitLogin : MainMenuUIForm
    {
        public override string FormName => MainMenuConsts.UIFormName.WaitLogin;

        public Action OnLoginFinish { get; set; }

        protected override void OnEnter()
        {
            base.OnEnter();
            // If the store is already initialized, the first Update closes the form at once.
            if (!SingletonBehaviour<IAPManager>.Instance.IsInitialized())
            {
                SingletonBehaviour<IAPManager>.Instance.InitializePurchasing();
            }
        }

        private void Update()
        {
            if (SingletonBehaviour<IAPManager>.Instance.IsInitialized())
            {
                Action onLoginFinish = OnLoginFinish;
                OnLoginFinish = null;
                Close();
                onLoginFinish?.Invoke();
            }
        }
    }
}
