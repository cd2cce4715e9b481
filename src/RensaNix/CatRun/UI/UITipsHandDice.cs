/*
 * Dice tip bound to a hand-dice widget. It lists the bound dice's full ability descriptions. On a
 * completed tap while the widget is interactable, it hides the Dice tip panel through the
 * inherited battle manager's UIFormBattle. BindUIDiceInfo must run first, because both paths read
 * the widget without a null check.
 */
using I2.Loc;
using UnityEngine;
using RensaNix.CatRun.UI;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Battle;

namespace RensaNix.CatRun.UI
{
    public class UITipsHandDice : UIBaseTips
    {
        private UIHandDiceInfo _uiHandDice;
        
        protected override UIFormBattle.TipsType _TipsType
        {
            get => UIFormBattle.TipsType.Dice;
        }

        public void BindUIDiceInfo(UIHandDiceInfo diceInfo)
        {
            _uiHandDice = diceInfo;
        }

        #region 事件
        
        public void OnTap(DigitalRubyShared.GestureRecognizer gesture)
        {
            if (gesture.State != DigitalRubyShared.GestureRecognizerState.Ended)
            {
                return;
            }
            if (!_uiHandDice.Interactable)
            {
                return;
            }
            
            _battleManager.UIFormBattle.HideTipsInfo(_TipsType);
            
        }

        #endregion

        protected override string[] GetTipsInfos()
        {
            DiceEntity diceData = _uiHandDice.DiceEntity;
            // A null DiceEntity short-circuits the whole chain and returns null.
            return diceData?.DiceAbility.RuntimeAbility.GetFullDescriptions();
        }
    }
}
