/*
 * I2 Localization contracts for loading a UnityEngine.Object from a bundle path and turning a
 * named parameter into text, plus input tags from Any = 0 to Controller = 6.
 */
using System;
using UnityEngine;

namespace I2.Loc
{
    public interface IResourceManager_Bundles
    {
        T LoadFromBundle<T>(string path) where T : UnityEngine.Object;
    }

    public interface ILocalizationParamsManager
    {
        string GetParameterValue(string Param);
    }

    public enum eTransTag_Input
    {
        Any = 0,
        PC = 1,
        Touch = 2,
        VR = 3,
        XBox = 4,
        PS4 = 5,
        Controller = 6
    }
}
