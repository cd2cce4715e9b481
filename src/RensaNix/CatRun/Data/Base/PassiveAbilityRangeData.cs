/*
 * Holds a passive ability Id and a range for each parameter, and turns them into a
 * PassiveAbilityValueData with freshly rolled values.
 */
using System;
using Sirenix.OdinInspector;
using RensaNix.CatRun.Attributes;

namespace RensaNix.CatRun.Data.Base
{
    [Serializable]
    public class PassiveAbilityRangeData
    {
        [LinkPassiveAbility]
        public int Id;
        
        [TableList]
        public RangeFloat[] Parameters;

        /// <summary>
        /// Rolls each range independently and keeps index order, so result[i] comes from
        /// Parameters[i]. A null Parameters yields null, and an empty one yields an empty array.
        /// </summary>
        public float[] GetRandomParameters()
        {
            if (Parameters == null)
            {
                return null;
            }
            float[] parameters = new float[Parameters.Length];
            for (int i = 0; i < Parameters.Length; i++)
            {
                parameters[i] = Parameters[i].GetRandomValue();
            }
            return parameters;
        }

        /// <summary>
        /// Each call rolls again, so two calls on the same entry can give different parameters.
        /// </summary>
        public PassiveAbilityValueData ToValueData()
        {
            PassiveAbilityValueData result = new PassiveAbilityValueData
            {
                Id = Id,
                Parameters = GetRandomParameters()
            };
            return result;
        }
    }
}
