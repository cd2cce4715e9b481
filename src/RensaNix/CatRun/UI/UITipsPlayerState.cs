/*
 * Shows the player's merged reward tips. While enabled, it also spawns a BuffEffect from the
 * PoolManager under this transform on each BuffTrigger message.
 */
using I2.Loc;
using UnityEngine;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Data.Buff;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Map.GameFramework.Pool;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;
using com.ootii.Messages;

namespace RensaNix.CatRun.UI
{
    public class UITipsPlayerState : UIBaseTips
    {
        protected override string[] GetTipsInfos()
        {
            return new[] {_battleManager.PlayerEntity.GetMergeRewardTips()};
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Registration here is paired with removal in OnDisable, so only enabled tips react
            // and a disabled object leaves no handler behind.
            MessageDispatcher.AddListenerImmediate("BuffTrigger", HandleBuffTrigger);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            MessageDispatcher.RemoveListenerImmediate("BuffTrigger",HandleBuffTrigger);
        }

        private void HandleBuffTrigger(IMessage message)
        {
            GameManagerEntry.GetManager<PoolManager>().Spawn("BuffEffect", transform);
        }
    }
}
