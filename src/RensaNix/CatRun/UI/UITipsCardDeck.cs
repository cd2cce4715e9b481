/*
 * Shows the deck's remaining card count and repeats it in the long-press tip. UpdateRepository
 * writes the number into the label, and GetTipsInfos formats that label's text into the localized
 * description, so the tip always shows the last count written.
 */
using I2.Loc;
using TMPro;
using UnityEngine;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    /// <summary>
    /// 牌库: 显示牌库里剩余的牌数, 长按说明牌库
    /// </summary>
    public class UITipsCardDeck : UIBaseTips
    {
        private TextMeshProUGUI _textAmount;

        private void Awake()
        {
            _textAmount = transform.RecursiveFind("TextAmount").GetComponent<TextMeshProUGUI>();
        }

        /// <summary>
        /// 牌库变化时由牌库调用, 参数为剩余牌数
        /// </summary>
        public void UpdateRepository(int count)
        {
            _textAmount.text = count.ToString();
        }

        protected override string[] GetTipsInfos()
        {
            return new[] { string.Format(ScriptLocalization.CodeText_BattleTips.CardDeck_Desc, _textAmount.text) };
        }
    }
}
