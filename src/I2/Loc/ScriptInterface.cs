/*
 * Localization enums and a query struct. eLanguageDataFlags uses single bits that can be combined,
 * while eSpreadsheetUpdateMode holds plain choices 0 to 3.
 */
using UnityEngine;

namespace I2.Loc
{
    public enum eLanguageDataFlags
    {
        DISABLED = 1,
        KEEP_LOADED = 2,
        NOT_LOADED = 4
    }

    public enum eSpreadsheetUpdateMode
    {
        None = 0,
        Replace = 1,
        Merge = 2,
        AddNewTerms = 3
    }

    /// <summary>
    /// AutoTranslated_All is 255, every bit of the byte, so it includes the Normal and Touch bits.
    /// </summary>
    public enum TranslationFlag : byte
    {
        AutoTranslated_Normal = 1,
        AutoTranslated_Touch = 2,
        AutoTranslated_All = 255
    }

    public struct TranslationQuery
    {
        public string Text;
        public string LanguageCode;
        public string[] TargetLanguagesCode;
        public string[]Results;
    };

    public enum ePluralType
    {
        Zero,
        One,
        Two,
        Few,
        Many,
        Plural
    }
}
