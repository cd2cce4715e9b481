/*
 * Stand-in for the store's in-app purchases (the billing service can't be had here). Signing in
 * to the store succeeds, so IsInitialized is true once InitializePurchasing has run and prices can
 * be shown, but nothing is ever paid: every purchase answers false and every paid role stays
 * locked. Only a test may set a role bought, through the static flags.
 */
using System;
using RensaNix.CatRun.GameFramework.Template;

namespace RensaNix.CatRun.GameFramework.IAP
{
    public class IAPManager : SingletonBehaviour<IAPManager>
    {
        /// <summary>付费角色 1 到 3 是否已购买</summary>
        public static bool Role1Enable;
        public static bool Role2Enable;
        public static bool Role3Enable;

        /// <summary>角色 1 到 3 的单价, 以及 4: 全部角色</summary>
        private static readonly string[] RoleCosts = {"", "$1.99", "$1.99", "$1.99", "$4.99"};

        private bool _initialized;

        public bool IsInitialized()
        {
            return _initialized;
        }

        public void InitializePurchasing()
        {
            _initialized = true;
        }

        public string GetRoleCost(int roleIndex)
        {
            return RoleCosts[roleIndex];
        }

        /// <summary>购买一个付费角色; 结果总是未付款</summary>
        public void BuyRole(int roleIndex, Action<bool> onFinish)
        {
            onFinish(false);
        }

        /// <summary>购买全部付费角色; 结果总是未付款</summary>
        public void BuyRoleAll(Action<bool> onFinish)
        {
            onFinish(false);
        }

        /// <summary>角色是否可用: 0 是免费角色, 1 到 3 要购买</summary>
        public static bool IsRoleEnable(int roleIndex)
        {
            switch (roleIndex)
            {
                case 1: return Role1Enable;
                case 2: return Role2Enable;
                case 3: return Role3Enable;
                default: return true;
            }
        }
    }
}
