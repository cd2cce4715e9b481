/*
 * Formats numbers for description text by dropping their sign before display.
 */
using System;
using RensaNix.CatRun.Battle.Utility;

namespace RensaNix.CatRun.Utility
{
    /// <summary>
    /// 描述文字里的数值: 取绝对值, 比例显示为百分数
    /// </summary>
    public static class NumberExtensions
    {
        /// <summary>
        /// -0.25 -> "25%"
        /// </summary>
        public static string ToAbsPercent(this float value)
        {
            // The sign goes before formatting, so -0.25 and 0.25 give the same text.
            return ProbabilityUtility.FloatToPercent(Math.Abs(value), 2, true);
        }

        public static int ToAbs(this int value)
        {
            // Math.Abs throws OverflowException for int.MinValue, which has no positive int
            // counterpart.
            return Math.Abs(value);
        }
    }
}
