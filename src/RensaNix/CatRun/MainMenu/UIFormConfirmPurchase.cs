/*
 * Purchase panel: each refresh shows the cost of role RoleIndex, or a login-failure text when the
 * store is not initialized, and Purchase hands the role to IAPManager.
 */
using I2.Loc;
using TMPro;
using UnityEngine;
using RensaNix.CatRun.GameFramework.IAP;
using RensaNix.CatRun.GameFramework.Template;

namespace RensaNix.CatRun.MainMenu
{
    /// <summary>
    /// 选职业界面里的购买确认面板: 显示 RoleIndex 号付费角色的价格, 购买后 (无论结果) 刷新角色与按钮并收起
    /// </summary>
    public class UIFormConfirmPurchase : MainMenuUIForm
    {
        [SerializeField]
        private UIFormChooseClass _uiFormChooseClass;
        [SerializeField]
        private TextMeshProUGUI _textCost;

        public override string FormName => MainMenuConsts.UIFormName.ConfirmPurchase;

        public int RoleIndex { get; set; }

        protected override void OnRefresh()
        {
            var iap = SingletonBehaviour<IAPManager>.Instance;
            _textCost.text = iap.IsInitialized() ? iap.GetRoleCost(RoleIndex) : ScriptLocalization.UI_Purchase.LoginFailTips;
        }

        public void Purchase()
        {
            SingletonBehaviour<IAPManager>.Instance.BuyRole(RoleIndex, OnPurchaseFinish);
        }

        private void OnPurchaseFinish(bool result)
        {
            // The result is ignored, so the choose-class form's buttons are refreshed after
            // success and failure alike.
            _uiFormChooseClass.UpdatePurchaseAllBtn();
            // Hide only deactivates the panel, so the manager still lists it as open and a later
            // OpenUIForm just shows and refreshes it.
            Hide();
        }
    }
}
