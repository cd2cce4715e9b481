/*
 * Joins a sequence's values with commas and no spaces, using each value's ToString; an empty
 * sequence gives an empty string.
 */
using System.Collections.Generic;

namespace RensaNix.CatRun.Battle.Utility
{
    /// <summary>
    /// 调试输出用: 把集合拼成 "a,b,c"
    /// </summary>
    public static class PrintUtility
    {
        public static string PrintInt(this IEnumerable<int> values)
        {
            return string.Join(",", values);
        }

        public static string Print<T>(this IEnumerable<T> values)
        {
            return string.Join(",", values);
        }
    }
}
