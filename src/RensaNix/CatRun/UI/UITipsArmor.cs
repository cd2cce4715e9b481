/*
 * Shows a role's armor as a whole number and feeds it into the long-press tip. BindRole first
 * drops any earlier listener, then follows the role's Armor attribute, so the label changes with
 * each armor event; UnbindRole stops that. The tip formats the label's current text.
 */
using I2.Loc;
using TMPro;
using UnityEngine;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    /// <summary>
    /// 护甲: 显示角色当前护甲, 长按说明护甲
    /// </summary>
    public class UITipsArmor : UIBaseTips
    {
        private TextMeshProUGUI _textArmor;
        private RoleAttribute _armor;

        private void Awake()
        {
            _textArmor = transform.RecursiveFind("TextArmor").GetComponent<TextMeshProUGUI>();
        }

        public void BindRole(RoleEntity role)
        {
            UnbindRole();
            _armor = role.RoleState.GetAttribute(AttributeName.Armor);
            _armor.AddListener(HandleArmorChange);
        }

        public void UnbindRole()
        {
            _armor?.RemoveListener(HandleArmorChange);
            _armor = null;
        }

        private void HandleArmorChange(object sender, AttributeChangeEventArgs args)
        {
            // The cast truncates toward zero, so 3.7 shows as 3.
            _textArmor.text = ((int)args.Attribute.CurrentValue).ToString();
        }

        protected override string[] GetTipsInfos()
        {
            return new[] { string.Format(ScriptLocalization.Get("CodeText/BattleTips/Armor_Desc"), _textArmor.text) };
        }
    }
}
