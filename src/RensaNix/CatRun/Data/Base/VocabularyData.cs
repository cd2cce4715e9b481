/*
 * A serializable table row that pairs a Vocabulary key with a localized phrase and description for
 * the Odin inspector. GetFullDescription joins them as rich text: the phrase in bold, then a line
 * break, then the description.
 */
using I2.Loc;
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.Ability.Condition;
using RensaNix.CatRun.Attributes;

namespace RensaNix.CatRun.Data.Base
{
    [System.Serializable]
    public class VocabularyData
    {
        [TableColumnWidth(100, Resizable = true)]
        public Vocabulary Vocabulary;
        [ShowLocalization, TableColumnWidth(200, Resizable = true)]
        public LocalizedString Phrase;
        [ShowLocalization]
        public LocalizedString Description;

        public string GetFullDescription()
        {
            return string.Format("<b>{0}</b>\n{1}", Phrase, Description);
        }
    }
}
