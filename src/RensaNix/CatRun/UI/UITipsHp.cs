/*
 * Returns the fixed localized HP description as the only tip line.
 */
using com.ootii.Messages;
using I2.Loc;
using UnityEngine;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    public class UITipsHp : UIBaseTips
    {
        protected override string[] GetTipsInfos()
        {
            return new[] {ScriptLocalization.CodeText_BattleTips.Hp_Desc};
        }

    }
}
