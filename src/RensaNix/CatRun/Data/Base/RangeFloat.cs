/*
 * A start/end pair from which GetRandomValue draws a number. The result is an integer when both
 * ends are whole, and is rounded to two decimals otherwise.
 */
using System;
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Data.Base
{
    [Serializable]
    public class RangeFloat
    {
        [LabelWidth(75)]
        public float Start;
        [LabelWidth(75)]
        public float End;

        /// <summary>
        /// Reversed bounds are only logged by CheckValue; Min and Max reorder them, so Start 5, End
        /// 2 still rolls with 2 as min and 5 as max. Whole ends 2 and 5 call ZzRandom's integer
        /// overload with 2 and 6. Ends 0.5 and 1 use the float overload, and its result is rounded,
        /// e.g. 0.734 to 0.73.
        /// </summary>
        public float GetRandomValue()
        {
            CheckValue();
            float min = Mathf.Min(Start, End);
            float max = Mathf.Max(Start, End);
            if ((min % 1 == 0) && (max % 1 == 0))
            {
                int result = ZzRandom.Range((int) min, (int) (max+1));
                return result;
            }
            else
            {
                float result = ZzRandom.Range(min, max);
                return (float)Math.Round(result, 2);
            }
        }

        /// <summary>
        /// Logs Start greater than End as an error, without throwing or changing either value.
        /// </summary>
        public void CheckValue()
        {
            if (Start > End)
            {
                Debug.LogError($"Range Float Error: {Start} - {End}");
            }
        }
    }
}
