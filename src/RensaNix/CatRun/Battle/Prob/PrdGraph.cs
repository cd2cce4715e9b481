/*
 * Finds the pseudo-random-distribution constant c for a target average probability, where each
 * trial succeeds with chance c times the number of trials since the last success. GetConstFromProb
 * truncates the input and caches the result, CFromP bisects on c, and PFromC gives the average
 * rate a given c produces.
 */
using System;
using System.Collections.Generic;

namespace RensaNix.CatRun.Battle.Prob
{
    public static class PrdGraph
    {
        /// <summary>
        /// Shared across all callers, keyed by the truncated probability, and filled lazily.
        /// </summary>
        private static Dictionary<float, float> _probToCDict = new Dictionary<float, float>();
        
        /// <summary>
        /// 获取指定概率下 PRD 中常数c的值（保留两位小数）
        /// </summary>
        public static float GetConstFromProb(float prob)
        {
            // Truncates rather than rounds, so 0.257 and 0.25 share one cache entry.
            prob = (int)((decimal)prob * 100) / 100f;
            if (_probToCDict.ContainsKey(prob))
            {
                return _probToCDict[prob];
            }

            _probToCDict.Add(prob, CFromP(prob));
            return _probToCDict[prob];
        }

        /// <summary>
        /// 通过 概率P 反推出 PRD 常数c
        /// 使用二分查找法，直到计算结果不再变化
        /// </summary>
        private static float CFromP(float p)
        {
            if (p <= 0) // p 为 0 时没有对应的c值
            {
                return 0;
            }
            // c never exceeds p, so the search starts on [0, p]; the loop ends when two successive
            // midpoints yield exactly the same rate.
            float a = p;    // p
            float b = 0;    // c的下限
            float c;
            float d = 1;        // p(c)
            while (true)
            {
                c = (a + b) / 2;    // c的中点
                float e = PFromC(c);    // p(c)
                if (Math.Abs(e - d) <= 0)    // 精度
                {
                    break;
                }

                if (e > p)
                {
                    a = c;
                }
                else
                {
                    b = c;
                }
                d = e;
            }

            return c;
        }

        /// <summary>
        /// 计算 PRD 常数为 c 时的概率（排列组合）
        /// </summary>
        /// <param name="c">PRD 常数</param>
        private static float PFromC(float c)
        {
            if (c <= 0)
            {
                return 0f;
            }

            float invariantP = 0;
            float p = 0;
            // By trial n, i*c reaches 1, so success is certain and the sum is complete.
            int n = (int)Math.Ceiling(1 / c);
            for (int i = 1; i <= n; i++)
            {
                // XP is the chance the first success lands on trial i, and invariantP is the
                // running chance of an earlier success. For c = 0.5: XP is 0.5 for both trials, p
                // = 1.5, and the result is 0.667.
                float XP = Math.Min(1, i * c) * (1 - invariantP);
                invariantP += XP;
                p += i * XP;
            }

            return 1 / p;
        }
    }
}
