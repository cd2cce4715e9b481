namespace RensaNix.CatRun.Ability.Condition
{
    /// <summary>
    /// 能力描述里的关键词; 每个词的短语和解释在 VocabularyData 里
    /// (术语 Data/Vocabulary/Vocabulary_Phrase_X 与 Vocabulary_Desc_X)
    /// </summary>
    public enum Vocabulary
    {
        AfterCompare,
        AfterToss,
        Armor,
        AttackEnd,
        BeDestroyed,
        BeforeCompare,
        CompareFail,
        CompareWin,
        Damage,
        Freeze,
        TurnEnd
    }
}
