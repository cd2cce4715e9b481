/*
 * Dice tip for a site dice widget, returning the bound dice's full ability descriptions. Role is
 * stored for other code and is not read here.
 */
using I2.Loc;
using UnityEngine;
using RensaNix.CatRun.Role;

namespace RensaNix.CatRun.UI
{
    public class UITipsSiteDice : UIBaseTips
    {
        private UISiteDiceInfo _uiSiteDiceInfo;

        protected override UIFormBattle.TipsType _TipsType
        {
            get => UIFormBattle.TipsType.Dice;
        }
        
        public RoleEntity Role { get; set; }

        public void BindSiteDiceInfo(UISiteDiceInfo uiSiteDiceInfo)
        {
            _uiSiteDiceInfo = uiSiteDiceInfo;
        }

        #region Unity
        
        protected override void Start()
        {
            base.Start();
            // Turns this component off right after the base start, so it stays disabled until
            // something enables it.
            enabled = false;
        }
        #endregion Unity
        
        protected override string[] GetTipsInfos()
        {
            // There is no null guard here: BindSiteDiceInfo must have run, and the widget must
            // hold a DiceEntity.
            return _uiSiteDiceInfo.DiceEntity.DiceAbility.RuntimeAbility.GetFullDescriptions();
        }
    }
}
