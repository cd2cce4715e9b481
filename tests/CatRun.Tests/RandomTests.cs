/*
 * Checks the random helpers by repetition: weighted index picks, shuffles of lists and read-only
 * lists, random element picks, and the PRD constant lookup. Loops run each random call hundreds or
 * thousands of times so that a wrong outcome is likely to show up, and ranges are set wide enough
 * to allow for chance.
 */
using System.Collections.Generic;
using System.Linq;
using RensaNix.CatRun.Battle.Prob;
using RensaNix.CatRun.Battle.Utility;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    public class RandomTests
    {
        [Fact]
        public void WeightedPicks_NeverRepeat_AndSkipZeroWeights()
        {
            for (int run = 0; run < 200; run++)
            {
                // Index 1 has weight 0, so three distinct picks from weights 5, 0, 1 and 3 can
                // only be indexes 0, 2 and 3, each once.
                int[] picks = WeightUtility.RandomGetIndexes(new List<int> { 5, 0, 1, 3 }, 3);
                Assert.Equal(3, picks.Distinct().Count());
                Assert.DoesNotContain(1, picks);
            }
            // Asking for two picks when only one weight exists returns null rather than a shorter
            // array.
            Assert.Null(WeightUtility.RandomGetIndexes(new List<int> { 1 }, 2));
        }

        [Fact]
        public void WeightedPicks_FollowTheWeights()
        {
            var weights = new List<int> { 9, 1 };
            // With weights 9 and 1, index 0 should win about 1800 of the 2000 runs; the range 1650
            // to 1950 allows for chance variation.
            int firsts = Enumerable.Range(0, 2000).Count(_ => WeightUtility.RandomGetIndexes(weights, 1)[0] == 0);
            Assert.InRange(firsts, 1650, 1950);
        }

        [Fact]
        public void Shuffle_KeepsTheItems_AndEveryOverloadCanPutAnyItemLast()
        {
            IReadOnlyList<int> readOnly = new[] { 1, 2, 3 };
            var list = new List<int> { 1, 2, 3 };
            var lastsReadOnly = new HashSet<int>();
            var lastsList = new HashSet<int>();
            for (int run = 0; run < 300; run++)
            {
                List<int> a = readOnly.Scramble();
                List<int> b = list.Scramble();
                Assert.Equal(new[] { 1, 2, 3 }, a.OrderBy(x => x));
                Assert.Equal(new[] { 1, 2, 3 }, b.OrderBy(x => x));
                // Across 300 runs, each of the three items has to land last at least once for both
                // overloads, so neither overload leaves the last slot fixed.
                lastsReadOnly.Add(a[^1]);
                lastsList.Add(b[^1]);
            }
            Assert.Equal(3, lastsReadOnly.Count);
            Assert.Equal(3, lastsList.Count);
        }

        [Fact]
        public void RandomGetElements_TakesDistinctItems_OrAllWhenThereAreTooFew()
        {
            var list = new List<int> { 1, 2, 3, 4, 5 };
            List<int> two = RandomUtility.RandomGetElements(list, 2);
            Assert.Equal(2, two.Distinct().Count());
            Assert.All(two, x => Assert.Contains(x, list));
            // Asking for 9 items from a list of 5 returns all 5.
            Assert.Equal(5, RandomUtility.RandomGetElements(list, 9).Count);
        }

        [Fact]
        public void PrdConstant_MatchesItsProbability_AndKeepsTwoDecimals()
        {
            // The constants are compared to three decimals. A probability of 0.257 gives the same
            // constant as 0.25 while 0.52 and 0.53 differ, so digits after the second decimal are
            // dropped before the lookup; a probability of 0 gives 0.
            Assert.Equal(0.0847f, PrdGraph.GetConstFromProb(0.25f), 3);
            Assert.Equal(0.3021f, PrdGraph.GetConstFromProb(0.5f), 3);
            Assert.NotEqual(PrdGraph.GetConstFromProb(0.52f), PrdGraph.GetConstFromProb(0.53f));
            Assert.Equal(PrdGraph.GetConstFromProb(0.25f), PrdGraph.GetConstFromProb(0.257f));
            Assert.Equal(0f, PrdGraph.GetConstFromProb(0f));
        }
    }
}
