/*
 * Builds the defense tooltip by inserting the bound role's DefenseDamageTaken, as an absolute
 * percentage via ToAbsPercent, into the localized Defense_Desc text; BindRole must come first.
 */
using TMPro;
using UnityEngine;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    public class UITipsDefense : UIBaseTips
    {
        private RoleEntity _roleEntity;

        public void BindRole(RoleEntity roleEntity)
        {
            _roleEntity = roleEntity;
        }

        protected override string[] GetTipsInfos()
        {
            string content = string.Format(I2.Loc.ScriptLocalization.CodeText_BattleTips.Defense_Desc,
                _roleEntity.RoleState.DefenseDamageTaken.ToAbsPercent());
            return new string[] { content };
        }
    }
}
