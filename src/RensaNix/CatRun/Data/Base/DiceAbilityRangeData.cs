/*
 * Serializable entry pairing an ability Id with a float range for each ability parameter and an
 * integer range for attack count. The parameter ranges are shown in the inspector as a table.
 */
using System;
using System.IO.IsolatedStorage;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Serialization;
using RensaNix.CatRun.Attributes;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Data.Base
{
    [Serializable]
    public class DiceAbilityRangeData
    {
        [LinkDiceAbility]
        public int Id;


        //每个技能修改不同的参数
        [TableList]
        public RangeFloat[] Parameters;

        //次数
        public RangeInt AttackNum;
    }
}
