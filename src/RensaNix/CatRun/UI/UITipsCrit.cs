/*
 * Builds the crit tip from the localized Crit_Desc format, filling in the player's CritMultiple as
 * converted by ToAbsPercent, and returns it as a one-element array.
 */
using I2.Loc;
using UnityEngine;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    public class UITipsCrit : UIBaseTips
    {
        protected override string[] GetTipsInfos()
        {
            var battleManager = GameManagerEntry.GetManager<BattleManager>();
            float critMultiple = battleManager.PlayerEntity.RoleState.CritMultiple;
            string critTipInfo = string.Format(ScriptLocalization.CodeText_BattleTips.Crit_Desc, critMultiple.ToAbsPercent());
            
            return new string[] {critTipInfo};
        }
    }
}
