/*
 * Dice tip for a card preview: shows the bound DiceEntity's full ability descriptions, or null
 * when nothing has been bound.
 */
using I2.Loc;
using UnityEngine;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Data.PassiveAbility;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.UI
{
    public class UITipsPreviewCard : UIBaseTips
    {
        private DiceEntity _diceEntity;
        protected override UIFormBattle.TipsType _TipsType
        {
            get => UIFormBattle.TipsType.Dice;
        }

        /// <summary>
        /// Can be called again to switch the previewed entity; passing null makes the tip return
        /// null.
        /// </summary>
        public void BindCard(DiceEntity diceEntity)
        {
            _diceEntity = diceEntity;
        }

        protected override string[] GetTipsInfos()
        {
            return _diceEntity?.DiceAbility.RuntimeAbility.GetFullDescriptions();
        }
    }
}
