/*
 * Declares marker attributes that hold no data and may be placed only on fields and properties.
 * Each one only tags a member. Nothing in these classes reads or acts on the tag, so any effect
 * comes from code that checks for it.
 */
using System;
using UnityEngine;

namespace RensaNix.CatRun.Attributes
{
    [AttributeUsage(AttributeTargets.Property
                    | AttributeTargets.Field)]
    public class LinkActiveAbilityAttribute : Attribute
    { }

    [AttributeUsage(AttributeTargets.Property
                    | AttributeTargets.Field)]
    public class LinkPassiveAbilityAttribute : Attribute
    { }

    [AttributeUsage(AttributeTargets.Property
                    | AttributeTargets.Field)]
    public class LinkDiceAbilityAttribute : Attribute
    { }

    [AttributeUsage(AttributeTargets.Property
                    | AttributeTargets.Field)]
    public class ShowLocalizationAttribute : Attribute
    { }

    [AttributeUsage(AttributeTargets.Property
                    | AttributeTargets.Field)]
    public class ShowVocabularyAttribute : Attribute
    { }
}
