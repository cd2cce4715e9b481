/*
 * Returns the fixed localized total-point description as its only tip line.
 */
using I2.Loc;
using UnityEngine;

namespace RensaNix.CatRun.UI
{
    public class UITipsTotalPoint : UIBaseTips
    {
        /// <summary>
        /// Getter-only with no initializer, so it always returns the enum's default value.
        /// </summary>
        protected override UIFormBattle.PopupDir _PopupDir { get; }

        #region 数据接口

        protected override string[] GetTipsInfos()
        {
            return new[] {ScriptLocalization.CodeText_BattleTips.TotalPoint_Desc};
        }

        #endregion
    }
}
