/*
 * Serializable settings for an ability's effects: a mode plus arrays of effect names, targets and
 * delays, all drawn side by side on one Odin Inspector row.
 */
using RensaNix.CatRun.Ability.Effects;
using Sirenix.OdinInspector;
using System;

namespace RensaNix.CatRun.Data.Base
{
    [Serializable]
    public class AbilityEffectData
    {
        [HorizontalGroup("Effect")]
        [LabelWidth(75)]
        public EffectMode Mode;

        [HorizontalGroup("Effect")]
        [LabelWidth(170)]
        public string[] EffectNames;

        [HorizontalGroup("Effect")]
        [LabelWidth(170)]
        public EffectTarget[] EffectTargets;

        [HorizontalGroup("Effect")]
        [LabelWidth(170)]
        public float[] Delays;
    }
}
