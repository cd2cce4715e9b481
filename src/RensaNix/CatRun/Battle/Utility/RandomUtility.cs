/*
 * Picks random subsets and shuffled copies of lists, and random integers, all drawing from
 * ZzRandom.Range. Every method builds a new list, so the caller's list is never reordered. The two
 * overloads of each operation have identical bodies and differ only in the input type they accept.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Battle.Utility
{
    public static class RandomUtility
    {
        /// <summary>
        /// 随机获取列表中count个元素, 并返回
        /// 注意: 是无序的
        /// </summary>
        public static List<T> RandomGetElements<T>(List<T> list, int count)
        {
            // The work is done on a copy, so the caller's list keeps its order.
            List<T> result = list.ToList();
            // When count is at least the list size, the whole copy comes back in its original
            // order without any shuffling. A negative count skips the loop, and Take then returns
            // an empty list.
            if (result.Count == 0 || result.Count <= count)
            {
                return result;
            }

            // This is a partial Fisher-Yates shuffle. Step i swaps slot i with an index drawn from
            // i onward, so only the first count slots get randomized. For example, with five items
            // and count 2, the loop runs twice and Take keeps slots 0 and 1.
            for (int i = 0; i < count; i++)
            {
                int index = ZzRandom.Range(i, result.Count);
                T temp = result[index];
                result[index] = result[i];
                result[i] = temp;
            }
            return result.Take(count).ToList();
        }

        public static IList<T> RandomGetElements<T>(IReadOnlyList<T> list, int count)
        {
            List<T> result = list.ToList();
            if (result.Count == 0 || result.Count <= count)
            {
                return result;
            }

            for (int i = 0; i < count; i++)
            {
                int index = ZzRandom.Range(i, result.Count);
                T temp = result[index];
                result[index] = result[i];
                result[i] = temp;
            }
            return result.Take(count).ToList();
        }

        /// <summary>
        /// 打乱列表
        /// </summary>
        public static List<T> Scramble<T>(this List<T> list)
        {
            List<T> result = new List<T>();
            foreach (T item in list)
            {
                // Each item is inserted into one of result.Count + 1 gaps. For example, the third
                // item may land before, between or after the two already placed.
                int index = ZzRandom.Range(0, result.Count + 1);
                result.Insert(index, item);
            }
            return result;
        }

        public static List<T> Scramble<T>(this IReadOnlyList<T> list)
        {
            List<T> result = new List<T>();
            foreach (T item in list)
            {
                int index = ZzRandom.Range(0, result.Count + 1);
                result.Insert(index, item);
            }

            return result;
        }

        public static int RandomInt()
        {
            return ZzRandom.Range(int.MinValue, int.MaxValue);
        }
        public static int RandomIntInFloat()
        {
            return ZzRandom.Range(-100000, 100000);
        }
    }
}
