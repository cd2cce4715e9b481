/*
 * Stand-in for I2 Localization's LocalizationManager. It reads the terms file
 * Resources/I2Languages.txt: a tab-separated table whose first row names the languages, one
 * column each after the term's column, and whose other rows hold one term each ("\n" in a cell is
 * a line break). A translation is the cell of the current language; a term that is not in the
 * file has none (null). The language that the game sets is kept in PlayerPrefs, so the next start
 * begins in it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace I2.Loc
{
    public static partial class LocalizationManager
    {
        private static List<string> _languages;
        private static Dictionary<string, string[]> _terms;
        private const string LanguageKey = "I2 Language";

        private static void EnsureLoaded()
        {
            if (_terms != null) return;
            _languages = new List<string>();
            _terms = new Dictionary<string, string[]>();
            TextAsset asset = Resources.Load<TextAsset>("I2Languages");
            if (asset == null) return;
            string[] lines = asset.text.Replace("\r", "").Split('\n');
            _languages.AddRange(lines[0].Split('\t').Skip(1));
            foreach (string line in lines.Skip(1).Where(l => l.Length > 0))
            {
                string[] cells = line.Split('\t');
                _terms[cells[0]] = cells.Skip(1).Select(c => c.Replace("\\n", "\n")).ToArray();
            }
        }

        public static string CurrentLanguage
        {
            get
            {
                EnsureLoaded();
                string saved = PlayerPrefs.GetString(LanguageKey);
                return _languages.Contains(saved) ? saved : _languages.FirstOrDefault();
            }
            set
            {
                EnsureLoaded();
                if (!_languages.Contains(value) || value == CurrentLanguage) return;
                PlayerPrefs.SetString(LanguageKey, value);
            }
        }

        public static List<string> GetAllLanguages(bool SkipDisabled = true)
        {
            EnsureLoaded();
            return _languages.ToList();
        }

        public static List<string> GetTermsList(string Category = null)
        {
            EnsureLoaded();
            return _terms.Keys.Where(t => Category == null || t.StartsWith(Category + "/")).ToList();
        }

        public static string GetTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0,
            bool ignoreRTLnumbers = true, bool applyParameters = false, GameObject localParametersRoot = null,
            string overrideLanguage = null)
        {
            EnsureLoaded();
            if (Term == null || !_terms.TryGetValue(Term, out string[] cells)) return null;
            int index = _languages.IndexOf(overrideLanguage ?? CurrentLanguage);
            return index >= 0 && index < cells.Length ? cells[index] : null;
        }
    }
}

namespace I2.Loc
{
    /// <summary>A term kept in data; as a string it is the term's translation in the current language.</summary>
    [System.Serializable]
    public partial struct LocalizedString
    {
        public string mTerm;

        public static implicit operator string(LocalizedString s) => s.ToString();

        public static implicit operator LocalizedString(string term) => new LocalizedString { mTerm = term };

        public override string ToString() => LocalizationManager.GetTranslation(mTerm);
    }
}
