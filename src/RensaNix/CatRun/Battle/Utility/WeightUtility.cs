/*
 * Picks count distinct indexes from a weight list without replacement. Each round draws a seed
 * from 0 up to the current weight sum and walks it down the list. The first index whose weight
 * exceeds the remaining seed is taken, and its weight is zeroed so later rounds skip it.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace RensaNix.CatRun.Battle.Utility
{
    public static class WeightUtility
    {
        public static int[] RandomGetIndexes(List<int> weights, int count)
        {
            if (weights == null || weights.Count < count)
            {
                Debug.LogError("Count less than elements");
                return null;
            }
            // Copies the list so that zeroing picked weights leaves the caller's list unchanged.
            weights = weights.ToList();

            var result = new int[count];
            for (int i = 0; i < count; i++)
            {
                var sum = weights.Sum();
                var seed = RensaNix.CatRun.Utility.ZzRandom.Range(0, sum);
                for (var j = 0; j < weights.Count; j++)
                {
                    if (seed < weights[j])
                    {
                        result[i] = j;
                        weights[j] = 0;
                        break;
                    }

                    // Example: weights [5,3,2] and seed 6; 6 is not below 5, so the seed becomes
                    // 1, which is below 3, and index 1 is picked.
                    seed -= weights[j];
                }
            }

            return result;
        }
    }
}
