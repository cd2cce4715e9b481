/*
 * String key constants. A key is the constant's value rather than its name; for example,
 * MasterVolume is "GameMasterVolume". Editing a value therefore makes data stored under the old
 * string unreachable through it.
 */
namespace RensaNix.CatRun.Data.Base
{
    public class PlayerPrefsKey
    {
        public const string UserName = "UserName";
        public const string MasterVolume = "GameMasterVolume";
        public const string InitGame = "InitGame";
        public const string ShowLearnTips = "ShowLearnTips";
        public const string GameSpeed = "GameSpeed";     
        public const string SelectLanguageHide = "SelectLanguageHide";
    }
}
