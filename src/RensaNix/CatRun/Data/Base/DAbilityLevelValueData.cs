/*
 * Extends DiceAbilityValueData with formula strings: one list for ability parameters and one
 * string for attack count.
 */
using System;
using System.Collections.Generic;

namespace RensaNix.CatRun.Data.Base
{
    [Serializable]
    public class DAbilityLevelValueData : DiceAbilityValueData
    {
        public List<string> ParameterFormulas;
        //attack次数
        public string AttachNumFormulas;
    }
}
