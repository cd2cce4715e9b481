/*
 * Exposes translated strings as static read-only properties, grouped into nested static classes
 * whose names follow the slash-separated term paths. Each property getter passes one fixed term
 * string to Get. Get forwards every argument unchanged to LocalizationManager.GetTranslation and
 * returns its result. Nothing is stored in a field, so each read does a fresh lookup and a
 * language change shows up on the next access. The string literals are the only link to the
 * translation source: editing one changes which entry is read, while renaming a property only
 * changes what callers type.
 */
using I2.Loc;

namespace I2.Loc
{
    /// <summary>
    /// Provides access to all terms using string constants instead of strings, f.ex:
    /// Instead of using ScriptLocalization.Get("MyTerm/Hi") use ScriptLocalization.MyTerm.Hi
    /// 
    /// This also has the advantage that Unity generates errors when a term is removed or 
    ///  added, unlike when strings are used.
    /// </summary>
    public static partial class ScriptLocalization
    {
        /// <summary>
        /// Every property below goes through this method and adds no logic of its own. These
        /// defaults therefore decide how all of them behave: right-to-left fixing is on, RTL
        /// numbers are ignored, parameters are not applied, there is no parameter root, and there
        /// is no language override, so the current language is used. Code that needs different
        /// behaviour for one string, such as a fixed language or applied parameters, can call Get
        /// directly with the full term path instead of using a property.
        /// </summary>
        public static string Get(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, UnityEngine.GameObject localParametersRoot = null, string overrideLanguage = null)
        {
            return LocalizationManager.GetTranslation(Term, FixForRTL, maxLineLengthForRTL, ignoreRTLnumbers, applyParameters, localParametersRoot, overrideLanguage);
        }

        /// <summary>
        /// Reads a top-level term called Key that has no category path in front of it. This differs
        /// from the nested classes below, whose terms all carry two or more path segments.
        /// </summary>
        public static string Key
        {
            get
            {
                return Get("Key");
            }
        }

        /// <summary>
        /// The term contains a space, which a C# identifier cannot. The property name therefore
        /// uses an underscore in its place. Only the literal "font2 SDF2", with its space, is
        /// passed to the lookup.
        /// </summary>
        public static string font2_SDF2
        {
            get
            {
                return Get("font2 SDF2");
            }
        }

        /// <summary>
        /// Follows the same pattern as font2_SDF2 and differs only in the trailing digit of the
        /// term. The two entries are separate lookups and neither is derived from the other.
        /// </summary>
        public static string font2_SDF3
        {
            get
            {
                return Get("font2 SDF3");
            }
        }


        /// <summary>
        /// A nested class name is the term path prefix with slashes replaced by underscores. For
        /// example, the term "CodeText/BattleTips/Attack_Desc" is read as
        /// CodeText_BattleTips.Attack_Desc. Moving a term to another category in the source means
        /// editing the literal here; moving the property alone changes nothing about what is looked
        /// up.
        /// </summary>
        public static class CodeText_BattleTips
        {
            /// <summary>
            /// The property name repeats the last path segment of its term letter for letter. This
            /// makes it possible to go from a property to its source entry by reading the literal.
            /// </summary>
            public static string ActiveAbility_LeveDesc
            {
                get
                {
                    return Get("CodeText/BattleTips/ActiveAbility_LeveDesc");
                }
            }

            public static string Attack_Desc
            {
                get
                {
                    return Get("CodeText/BattleTips/Attack_Desc");
                }
            }

            public static string Boss_Desc
            {
                get
                {
                    return Get("CodeText/BattleTips/Boss_Desc");
                }
            }

            public static string CardDeck_Desc
            {
                get
                {
                    return Get("CodeText/BattleTips/CardDeck_Desc");
                }
            }

            public static string Close_CardDeck
            {
                get
                {
                    return Get("CodeText/BattleTips/Close_CardDeck");
                }
            }

            public static string Crit_Desc
            {
                get
                {
                    return Get("CodeText/BattleTips/Crit_Desc");
                }
            }

            /// <summary>
            /// Like the other _Desc entries in this class, this passes a fixed literal through Get.
            /// The result is whatever text the current language holds for that term.
            /// </summary>
            public static string Defense_Desc
            {
                get
                {
                    return Get("CodeText/BattleTips/Defense_Desc");
                }
            }

            public static string Elite_Desc
            {
                get
                {
                    return Get("CodeText/BattleTips/Elite_Desc");
                }
            }

            public static string Hp_Desc
            {
                get
                {
                    return Get("CodeText/BattleTips/Hp_Desc");
                }
            }

            public static string Open_CardDeck
            {
                get
                {
                    return Get("CodeText/BattleTips/Open_CardDeck");
                }
            }

            public static string Passive_OnOff_Disable
            {
                get
                {
                    return Get("CodeText/BattleTips/Passive_OnOff_Disable");
                }
            }

            public static string Passive_OnOff_Enable
            {
                get
                {
                    return Get("CodeText/BattleTips/Passive_OnOff_Enable");
                }
            }

            public static string TotalPoint_Desc
            {
                get
                {
                    return Get("CodeText/BattleTips/TotalPoint_Desc");
                }
            }
        }
        /// <summary>
        /// Groups the three terms under the CodeText/Ability path. Ability_Equip_Compare and
        /// Ability_Recorded_Compare share a suffix but are looked up separately, so one having a
        /// translation says nothing about the other.
        /// </summary>
        public static class CodeText_Ability
        {
            public static string Ability_Equip_Compare
            {
                get
                {
                    return Get("CodeText/Ability/Ability_Equip_Compare");
                }
            }

            public static string Ability_Recorded_Compare
            {
                get
                {
                    return Get("CodeText/Ability/Ability_Recorded_Compare");
                }
            }

            /// <summary>
            /// Get is called with applyParameters false. If this translation contains parameter
            /// tags, they come back unreplaced, and the caller has to substitute values itself or
            /// call Get with applyParameters true.
            /// </summary>
            public static string DiceAttachNum_Desc
            {
                get
                {
                    return Get("CodeText/Ability/DiceAttachNum_Desc");
                }
            }
        }
        /// <summary>
        /// The three terms here end in consecutive indices starting at 0. A caller holding an int
        /// can build the same term itself: for i = 2, "Data/DiceLoader/DiceLoaderType_" + i gives
        /// "Data/DiceLoader/DiceLoaderType_2", which is exactly what DiceLoaderType_2 reads.
        /// </summary>
        public static class Data_DiceLoader
        {
            public static string DiceLoaderType_0
            {
                get
                {
                    return Get("Data/DiceLoader/DiceLoaderType_0");
                }
            }

            public static string DiceLoaderType_1
            {
                get
                {
                    return Get("Data/DiceLoader/DiceLoaderType_1");
                }
            }

            public static string DiceLoaderType_2
            {
                get
                {
                    return Get("Data/DiceLoader/DiceLoaderType_2");
                }
            }
        }
        /// <summary>
        /// The property names keep the same capitalization as their terms. The literal is what
        /// reaches the lookup, so its spelling and case must stay as the source entry has them.
        /// </summary>
        public static class UI_Map_RoleInfoUI
        {
            public static string PASSIVE
            {
                get
                {
                    return Get("UI/Map/RoleInfoUI/PASSIVE");
                }
            }

            public static string ROLE
            {
                get
                {
                    return Get("UI/Map/RoleInfoUI/ROLE");
                }
            }

            public static string TALENT
            {
                get
                {
                    return Get("UI/Map/RoleInfoUI/TALENT");
                }
            }

            /// <summary>
            /// ValueInfo uses mixed case, unlike the three uppercase entries above. Each name
            /// simply repeats its own term.
            /// </summary>
            public static string ValueInfo
            {
                get
                {
                    return Get("UI/Map/RoleInfoUI/ValueInfo");
                }
            }
        }
        /// <summary>
        /// Shares the BattleTips segment with CodeText_BattleTips but sits under the UI root, so
        /// the two classes read different terms. This class and CodeText_BattleLearn both declare a
        /// member named Deck. Callers must qualify Deck with its class name, and importing both
        /// classes with using static would make a bare Deck ambiguous.
        /// </summary>
        public static class UI_BattleTips
        {
            public static string Again
            {
                get
                {
                    return Get("UI/BattleTips/Again");
                }
            }

            /// <summary>
            /// Card_Max and Card_Min are separate terms from the plain Max entry further down. Each
            /// of the three needs its own translation.
            /// </summary>
            public static string Card_Max
            {
                get
                {
                    return Get("UI/BattleTips/Card_Max");
                }
            }

            public static string Card_Min
            {
                get
                {
                    return Get("UI/BattleTips/Card_Min");
                }
            }

            /// <summary>
            /// Reads "UI/BattleTips/Deck". CodeText_BattleLearn.Deck reads
            /// "CodeText/BattleLearn/Deck", so the two can hold different text even though both
            /// properties are named Deck.
            /// </summary>
            public static string Deck
            {
                get
                {
                    return Get("UI/BattleTips/Deck");
                }
            }

            /// <summary>
            /// END_TURN and ENEMY_TURN are uppercase in both name and term. Members in this class
            /// keep each term's own case, so mixed styles appear side by side.
            /// </summary>
            public static string END_TURN
            {
                get
                {
                    return Get("UI/BattleTips/END_TURN");
                }
            }

            public static string ENEMY_TURN
            {
                get
                {
                    return Get("UI/BattleTips/ENEMY_TURN");
                }
            }

            /// <summary>
            /// Reads only "UI/BattleTips/Max". It is not built from Card_Max, and changing one
            /// translation leaves the other untouched.
            /// </summary>
            public static string Max
            {
                get
                {
                    return Get("UI/BattleTips/Max");
                }
            }

            /// <summary>
            /// Reward_Close and Reward_Select are independent lookups. Each returns its own
            /// translated text in the current language.
            /// </summary>
            public static string Reward_Close
            {
                get
                {
                    return Get("UI/BattleTips/Reward_Close");
                }
            }

            public static string Reward_Select
            {
                get
                {
                    return Get("UI/BattleTips/Reward_Select");
                }
            }

            public static string Run
            {
                get
                {
                    return Get("UI/BattleTips/Run");
                }
            }

            public static string Split
            {
                get
                {
                    return Get("UI/BattleTips/Split");
                }
            }

            public static string Tutorial_BattleRule
            {
                get
                {
                    return Get("UI/BattleTips/Tutorial_BattleRule");
                }
            }

            /// <summary>
            /// The term keeps the lowercase d of its source entry. The property name copies it so
            /// the two stay visibly matched.
            /// </summary>
            public static string You_died
            {
                get
                {
                    return Get("UI/BattleTips/You_died");
                }
            }

            /// <summary>
            /// The term is cirt exactly as written, and the property repeats it. Renaming the
            /// property alone breaks its callers. Changing the literal alone points the lookup at a
            /// different term.
            /// </summary>
            public static string cirt
            {
                get
                {
                    return Get("UI/BattleTips/cirt");
                }
            }

            public static string fatigue
            {
                get
                {
                    return Get("UI/BattleTips/fatigue");
                }
            }

            public static string newturn
            {
                get
                {
                    return Get("UI/BattleTips/newturn");
                }
            }

            public static string skill
            {
                get
                {
                    return Get("UI/BattleTips/skill");
                }
            }

            public static string violent
            {
                get
                {
                    return Get("UI/BattleTips/violent");
                }
            }
        }
        public static class CodeText_BattleStage
        {
            public static string BattleStage_AfterComparePoint
            {
                get
                {
                    return Get("CodeText/BattleStage/BattleStage_AfterComparePoint");
                }
            }

            public static string BattleStage_AfterDuel
            {
                get
                {
                    return Get("CodeText/BattleStage/BattleStage_AfterDuel");
                }
            }

            public static string BattleStage_BeforeComparePoint
            {
                get
                {
                    return Get("CodeText/BattleStage/BattleStage_BeforeComparePoint");
                }
            }

            /// <summary>
            /// ComparePoint is a separate term from BeforeComparePoint above and AfterComparePoint
            /// at the top of this class. All three must exist in the source for every language.
            /// </summary>
            public static string BattleStage_ComparePoint
            {
                get
                {
                    return Get("CodeText/BattleStage/BattleStage_ComparePoint");
                }
            }

            public static string BattleStage_Duel
            {
                get
                {
                    return Get("CodeText/BattleStage/BattleStage_Duel");
                }
            }

            public static string BattleStage_MonsterTurn
            {
                get
                {
                    return Get("CodeText/BattleStage/BattleStage_MonsterTurn");
                }
            }

            /// <summary>
            /// TakeAction, like the other stage entries, passes its literal to Get. It returns
            /// whatever that term holds in the current language.
            /// </summary>
            public static string BattleStage_TakeAction
            {
                get
                {
                    return Get("CodeText/BattleStage/BattleStage_TakeAction");
                }
            }

            public static string BattleStage_TurnEnd
            {
                get
                {
                    return Get("CodeText/BattleStage/BattleStage_TurnEnd");
                }
            }
        }
        /// <summary>
        /// Contains a single term. Get applies no parameters, so any placeholder in this text
        /// reaches the caller unreplaced.
        /// </summary>
        public static class UI_Battle
        {
            public static string Battle_RoundInfo
            {
                get
                {
                    return Get("UI/Battle/Battle_RoundInfo");
                }
            }
        }
        /// <summary>
        /// The path has four segments. The class name joins the first three with underscores,
        /// Data/MapInScript/LoadSave becoming Data_MapInScript_LoadSave, and the last segment
        /// becomes the property name.
        /// </summary>
        public static class Data_MapInScript_LoadSave
        {
            public static string LoadSaveS
            {
                get
                {
                    return Get("Data/MapInScript/LoadSave/LoadSaveS");
                }
            }
        }
        /// <summary>
        /// Member names such as hujia, shoupai and tianfu are used exactly as their terms spell
        /// them. Searching the translation source for these literals finds the matching entries.
        /// </summary>
        public static class CodeText_BattleLearn
        {
            public static string Attack
            {
                get
                {
                    return Get("CodeText/BattleLearn/Attack");
                }
            }

            /// <summary>
            /// A different term from UI_BattleTips.Deck despite the same property name. The full
            /// path in the literal is what tells them apart.
            /// </summary>
            public static string Deck
            {
                get
                {
                    return Get("CodeText/BattleLearn/Deck");
                }
            }

            public static string hujia
            {
                get
                {
                    return Get("CodeText/BattleLearn/hujia");
                }
            }

            public static string shoupai
            {
                get
                {
                    return Get("CodeText/BattleLearn/shoupai");
                }
            }

            public static string tianfu
            {
                get
                {
                    return Get("CodeText/BattleLearn/tianfu");
                }
            }
        }
        /// <summary>
        /// Holds two series of eight, Description_n and LevelUpDesc_n, with n counting from 1
        /// rather than 0 as in Data_DiceLoader. A caller building the term from an index must match
        /// that: n = 8 gives "Data/ActiveAbility/ActiveAbility_Description_8", and n = 0 produces a
        /// term no property here reads.
        /// </summary>
        public static class Data_ActiveAbility
        {
            public static string ActiveAbility_Description_1
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_Description_1");
                }
            }

            public static string ActiveAbility_Description_2
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_Description_2");
                }
            }

            public static string ActiveAbility_Description_3
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_Description_3");
                }
            }

            public static string ActiveAbility_Description_4
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_Description_4");
                }
            }

            public static string ActiveAbility_Description_5
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_Description_5");
                }
            }

            public static string ActiveAbility_Description_6
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_Description_6");
                }
            }

            public static string ActiveAbility_Description_7
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_Description_7");
                }
            }

            public static string ActiveAbility_Description_8
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_Description_8");
                }
            }

            /// <summary>
            /// The LevelUpDesc series starts here and uses the same suffixes as Description above.
            /// The same n therefore selects a matching pair, for example Description_1 and
            /// LevelUpDesc_1.
            /// </summary>
            public static string ActiveAbility_LevelUpDesc_1
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_LevelUpDesc_1");
                }
            }

            public static string ActiveAbility_LevelUpDesc_2
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_LevelUpDesc_2");
                }
            }

            public static string ActiveAbility_LevelUpDesc_3
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_LevelUpDesc_3");
                }
            }

            public static string ActiveAbility_LevelUpDesc_4
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_LevelUpDesc_4");
                }
            }

            public static string ActiveAbility_LevelUpDesc_5
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_LevelUpDesc_5");
                }
            }

            public static string ActiveAbility_LevelUpDesc_6
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_LevelUpDesc_6");
                }
            }

            public static string ActiveAbility_LevelUpDesc_7
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_LevelUpDesc_7");
                }
            }

            public static string ActiveAbility_LevelUpDesc_8
            {
                get
                {
                    return Get("Data/ActiveAbility/ActiveAbility_LevelUpDesc_8");
                }
            }
        }
        /// <summary>
        /// Terms carry two indices, Battle{b}_Tips{t}. Battle 0 has tips 0 and 1, and battle 1 has
        /// tips 0 through 2. Building "Data/BattleLearn/Battle1_Tips2" from b = 1 and t = 2 gives
        /// the same term as Battle1_Tips2.
        /// </summary>
        public static class Data_BattleLearn
        {
            public static string Battle0_Tips0
            {
                get
                {
                    return Get("Data/BattleLearn/Battle0_Tips0");
                }
            }

            public static string Battle0_Tips1
            {
                get
                {
                    return Get("Data/BattleLearn/Battle0_Tips1");
                }
            }

            public static string Battle1_Tips0
            {
                get
                {
                    return Get("Data/BattleLearn/Battle1_Tips0");
                }
            }

            public static string Battle1_Tips1
            {
                get
                {
                    return Get("Data/BattleLearn/Battle1_Tips1");
                }
            }

            public static string Battle1_Tips2
            {
                get
                {
                    return Get("Data/BattleLearn/Battle1_Tips2");
                }
            }
        }
        public static class Data_Buff
        {
            public static string Buff_0
            {
                get
                {
                    return Get("Data/Buff/Buff_0");
                }
            }

            public static string Buff_1
            {
                get
                {
                    return Get("Data/Buff/Buff_1");
                }
            }

            public static string Buff_10
            {
                get
                {
                    return Get("Data/Buff/Buff_10");
                }
            }

            public static string Buff_14
            {
                get
                {
                    return Get("Data/Buff/Buff_14");
                }
            }

            public static string Buff_15
            {
                get
                {
                    return Get("Data/Buff/Buff_15");
                }
            }

            public static string Buff_16
            {
                get
                {
                    return Get("Data/Buff/Buff_16");
                }
            }

            public static string Buff_17
            {
                get
                {
                    return Get("Data/Buff/Buff_17");
                }
            }

            public static string Buff_18
            {
                get
                {
                    return Get("Data/Buff/Buff_18");
                }
            }

            public static string Buff_19
            {
                get
                {
                    return Get("Data/Buff/Buff_19");
                }
            }

            public static string Buff_20
            {
                get
                {
                    return Get("Data/Buff/Buff_20");
                }
            }

            public static string Buff_21
            {
                get
                {
                    return Get("Data/Buff/Buff_21");
                }
            }

            public static string Buff_22
            {
                get
                {
                    return Get("Data/Buff/Buff_22");
                }
            }

            public static string Buff_23
            {
                get
                {
                    return Get("Data/Buff/Buff_23");
                }
            }

            public static string Buff_5
            {
                get
                {
                    return Get("Data/Buff/Buff_5");
                }
            }

            public static string Buff_6
            {
                get
                {
                    return Get("Data/Buff/Buff_6");
                }
            }

            public static string Buff_7
            {
                get
                {
                    return Get("Data/Buff/Buff_7");
                }
            }

            public static string Buff_8
            {
                get
                {
                    return Get("Data/Buff/Buff_8");
                }
            }

            public static string Buff_9
            {
                get
                {
                    return Get("Data/Buff/Buff_9");
                }
            }
        }
        /// <summary>
        /// Suffixes here are zero-padded to two digits, unlike Data_Buff. A caller building the
        /// term from an int must format it with "D2": 1 becomes "01" and gives
        /// "Data/Class/Class_Name01". Plain ToString would give "Class_Name1", which no property
        /// here reads.
        /// </summary>
        public static class Data_Class
        {
            public static string Class_Name01
            {
                get
                {
                    return Get("Data/Class/Class_Name01");
                }
            }

            public static string Class_Name02
            {
                get
                {
                    return Get("Data/Class/Class_Name02");
                }
            }

            public static string Class_Name03
            {
                get
                {
                    return Get("Data/Class/Class_Name03");
                }
            }

            public static string Class_Name04
            {
                get
                {
                    return Get("Data/Class/Class_Name04");
                }
            }
        }
        public static partial class Data_DiceAbility
        {
            /// <summary>
            /// Data_DiceAbility is declared partial, so its members may be split across several
            /// declarations. Each property name must be unique across all of them, or the class
            /// fails to compile.
            /// </summary>
            public static string DiceAbility_desc_0
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_0");
                }
            }

            public static string DiceAbility_desc_1
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_1");
                }
            }

            public static string DiceAbility_desc_1003
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_1003");
                }
            }

            public static string DiceAbility_desc_1015
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_1015");
                }
            }

            public static string DiceAbility_desc_1016
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_1016");
                }
            }

            public static string DiceAbility_desc_10216
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_10216");
                }
            }

            public static string DiceAbility_desc_1025
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_1025");
                }
            }

            public static string DiceAbility_desc_1026
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_1026");
                }
            }

            public static string DiceAbility_desc_1044
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_1044");
                }
            }

            public static string DiceAbility_desc_1068
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_1068");
                }
            }

            public static string DiceAbility_desc_13
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_13");
                }
            }

            public static string DiceAbility_desc_14
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_14");
                }
            }

            public static string DiceAbility_desc_15
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_15");
                }
            }

            public static string DiceAbility_desc_16
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_16");
                }
            }

            public static string DiceAbility_desc_17
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_17");
                }
            }

            public static string DiceAbility_desc_18
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_18");
                }
            }

            public static string DiceAbility_desc_2
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_2");
                }
            }

            public static string DiceAbility_desc_20
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_20");
                }
            }

            public static string DiceAbility_desc_200
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_200");
                }
            }

            public static string DiceAbility_desc_201
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_201");
                }
            }

            public static string DiceAbility_desc_202
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_202");
                }
            }

            public static string DiceAbility_desc_203
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_203");
                }
            }

            public static string DiceAbility_desc_204
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_204");
                }
            }

            public static string DiceAbility_desc_205
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_205");
                }
            }

            public static string DiceAbility_desc_206
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_206");
                }
            }

            public static string DiceAbility_desc_207
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_207");
                }
            }

            public static string DiceAbility_desc_208
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_208");
                }
            }

            public static string DiceAbility_desc_209
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_209");
                }
            }

            public static string DiceAbility_desc_21
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_21");
                }
            }

            public static string DiceAbility_desc_210
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_210");
                }
            }

            public static string DiceAbility_desc_211
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_211");
                }
            }

            public static string DiceAbility_desc_212
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_212");
                }
            }

            public static string DiceAbility_desc_213
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_213");
                }
            }

            public static string DiceAbility_desc_214
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_214");
                }
            }

            public static string DiceAbility_desc_215
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_215");
                }
            }

            public static string DiceAbility_desc_216
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_216");
                }
            }

            public static string DiceAbility_desc_217
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_217");
                }
            }

            public static string DiceAbility_desc_218
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_218");
                }
            }

            public static string DiceAbility_desc_219
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_219");
                }
            }

            public static string DiceAbility_desc_22
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_22");
                }
            }

            public static string DiceAbility_desc_220
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_220");
                }
            }

            public static string DiceAbility_desc_23
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_23");
                }
            }

            public static string DiceAbility_desc_24
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_24");
                }
            }

            public static string DiceAbility_desc_25
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_25");
                }
            }

            public static string DiceAbility_desc_26
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_26");
                }
            }

            public static string DiceAbility_desc_27
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_27");
                }
            }

            public static string DiceAbility_desc_28
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_28");
                }
            }

            public static string DiceAbility_desc_29
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_29");
                }
            }

            public static string DiceAbility_desc_3
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_3");
                }
            }

            public static string DiceAbility_desc_30
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_30");
                }
            }

            public static string DiceAbility_desc_31
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_31");
                }
            }

            public static string DiceAbility_desc_32
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_32");
                }
            }

            public static string DiceAbility_desc_33
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_33");
                }
            }

            public static string DiceAbility_desc_34
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_34");
                }
            }

            public static string DiceAbility_desc_35
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_35");
                }
            }

            public static string DiceAbility_desc_36
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_36");
                }
            }

            public static string DiceAbility_desc_37
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_37");
                }
            }

            public static string DiceAbility_desc_38
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_38");
                }
            }

            public static string DiceAbility_desc_39
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_39");
                }
            }

            /// <summary>
            /// From desc_40 onward, the suffixes increase one by one to the end of the class. Each
            /// property still performs its own independent lookup.
            /// </summary>
            public static string DiceAbility_desc_40
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_40");
                }
            }

            public static string DiceAbility_desc_41
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_41");
                }
            }

            public static string DiceAbility_desc_42
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_42");
                }
            }

            public static string DiceAbility_desc_43
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_43");
                }
            }

            public static string DiceAbility_desc_44
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_44");
                }
            }

            public static string DiceAbility_desc_45
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_45");
                }
            }

            public static string DiceAbility_desc_46
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_46");
                }
            }

            public static string DiceAbility_desc_47
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_47");
                }
            }

            public static string DiceAbility_desc_48
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_48");
                }
            }

            public static string DiceAbility_desc_49
            {
                get
                {
                    return Get("Data/DiceAbility/DiceAbility_desc_49");
                }
            }
        }
    }
}
