/*
 * Describes a configured entry whose parameters are ranges. CreateValueData rolls each RangeFloat
 * once to produce a BaseValueData with the same Id and concrete values.
 */
using System;

namespace RensaNix.CatRun.Data.Base
{
    [Serializable]
    public class BaseRangeData
    {
        #region field

        public int Id;
        public RangeFloat[] Parameters;

        #endregion


        #region method

        public BaseValueData CreateValueData()
        {
            var data = new BaseValueData {Id = Id, Parameters = GetRandomParameters()};
            return data;
        }

        public float[] GetRandomParameters()
        {
            // A null range array gives null parameters in the created data, not an empty array.
            if (Parameters == null)
                return null;

            var pars = new float[Parameters.Length];
            for (var i = 0; i < Parameters.Length; i++)
            {
                var range = Parameters[i];
                pars[i] = range.GetRandomValue();
            }

            return pars;
        }

        #endregion
    }
}
