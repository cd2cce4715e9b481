/*
 * A role's chance of a critical hit, by pseudo-random distribution: each attack without a crit
 * raises the chance by the PRD constant of the role's Crit, and a crit brings it back, so crits
 * come at the Crit rate on average but seldom in streaks. Listeners hear the current chance.
 */
using System;
using UnityEngine;
using RensaNix.CatRun.Battle.Prob;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Role
{
    public class CritCalc
    {
        private readonly RoleAttribute _crit;

        /// <summary>
        /// 距上次暴击的攻击次数(含本次)
        /// </summary>
        private int _attempts = 1;

        public CritCalc(RoleAttribute crit)
        {
            _crit = crit;
        }

        public event Action<float> CritChangeListener;

        /// <summary>
        /// 本次攻击暴击的几率
        /// </summary>
        public float CurrentCrit => Mathf.Clamp01(PrdGraph.GetConstFromProb(Mathf.Clamp01(_crit.CurrentValue)) * _attempts);

        /// <summary>
        /// 掷一次攻击是否暴击
        /// </summary>
        public bool Roll()
        {
            bool isCrit = ZzRandom.Value < CurrentCrit;
            _attempts = isCrit ? 1 : _attempts + 1;
            NotifyChange();
            return isCrit;
        }

        public void Reset()
        {
            _attempts = 1;
            NotifyChange();
        }

        public void NotifyChange()
        {
            CritChangeListener?.Invoke(CurrentCrit);
        }
    }
}
