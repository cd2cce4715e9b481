/*
 * Formats probabilities with the invariant culture, so the decimal mark does not change with the
 * player's locale.
 */
using System.Globalization;

namespace RensaNix.CatRun.Battle.Utility
{
    /// <summary>
    /// 概率的显示
    /// </summary>
    public static class ProbabilityUtility
    {
        /// <summary>
        /// 概率转为百分数文字, 最多保留 decimals 位小数: 0.2525 -> "25.25%"
        /// </summary>
        public static string FloatToPercent(float value, int decimals, bool withSign)
        {
            // Trailing zeros are dropped: 0.5 with two decimals gives "50", or "50%" when withSign
            // is true.
            string text = (value * 100).ToString("0." + new string('#', decimals), CultureInfo.InvariantCulture);
            return withSign ? text + "%" : text;
        }
    }
}
