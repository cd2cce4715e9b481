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
        public static string Get(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, UnityEngine.GameObject localParametersRoot = null, string overrideLanguage = null)
        {
            return LocalizationManager.GetTranslation(Term, FixForRTL, maxLineLengthForRTL, ignoreRTLnumbers, applyParameters, localParametersRoot, overrideLanguage);
        }

        public static string Key
        {
            get
            {
                return Get("Key");
            }
        }

        public static string font2_SDF2
        {
            get
            {
                return Get("font2 SDF2");
            }
        }

        public static string font2_SDF3
        {
            get
            {
                return Get("font2 SDF3");
            }
        }


        public static class CodeText_BattleTips
        {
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

            public static string DiceAttachNum_Desc
            {
                get
                {
                    return Get("CodeText/Ability/DiceAttachNum_Desc");
                }
            }
        }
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

            public static string ValueInfo
            {
                get
                {
                    return Get("UI/Map/RoleInfoUI/ValueInfo");
                }
            }
        }
        public static class UI_BattleTips
        {
            public static string Again
            {
                get
                {
                    return Get("UI/BattleTips/Again");
                }
            }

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

            public static string Deck
            {
                get
                {
                    return Get("UI/BattleTips/Deck");
                }
            }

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

            public static string Max
            {
                get
                {
                    return Get("UI/BattleTips/Max");
                }
            }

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

            public static string You_died
            {
                get
                {
                    return Get("UI/BattleTips/You_died");
                }
            }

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
        public static class CodeText_BattleLearn
        {
            public static string Attack
            {
                get
                {
                    return Get("CodeText/BattleLearn/Attack");
                }
            }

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
