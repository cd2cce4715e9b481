/*
 * Extends PassiveAbilityValueData with a list of parameter formula strings.
 */
using System;
using System.Collections.Generic;

namespace RensaNix.CatRun.Data.Base
{
    [Serializable]
    public class PAbilityLevelValueData : PassiveAbilityValueData
    {
        public List<string> ParameterFormulas;
    }
}
