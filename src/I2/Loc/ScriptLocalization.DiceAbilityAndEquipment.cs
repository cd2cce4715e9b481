/*
 * Exposes each translation entry for dice ability descriptions and for equipment names and
 * descriptions as a read-only static string property, so game code can name an entry in code
 * instead of passing a key string around. Every property body does the same thing: it calls
 * ScriptLocalization.Get with one fixed key, built from the category folder plus the property
 * name, and returns whatever text that call produces. Nothing is cached or stored here, so each
 * read asks the localization system again and reflects the language active at that moment. Both
 * nested classes are declared partial, so further entries for the same categories can live in
 * other parts of the class.
 */
using I2.Loc;

namespace I2.Loc
{
    /// <summary>
    /// I2 Localization 脚本本地化静态类（生成的代码）
    /// </summary>
    public static partial class ScriptLocalization
    {
        #region Data_DiceAbility类

        public static partial class Data_DiceAbility
        {
            public static string DiceAbility_desc_5 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_5", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_50 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_50", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_51 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_51", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_52 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_52", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_53 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_53", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_54 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_54", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_55 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_55", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_57 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_57", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_58 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_58", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_59 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_59", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_6 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_6", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_60 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_60", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_61 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_61", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_62 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_62", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_63 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_63", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_64 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_64", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_65 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_65", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_66 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_66", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_67 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_67", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_68 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_68", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_69 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_69", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_7 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_7", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_70 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_70", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_71 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_71", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_72 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_72", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_73 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_73", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_74 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_74", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_75 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_75", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_8 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_8", true, 0, true, false, null, null); } }
            public static string DiceAbility_desc_9 { get { return ScriptLocalization.Get("Data/DiceAbility/DiceAbility_desc_9", true, 0, true, false, null, null); } }
        }

        #endregion

        #region Equipment类

        public static partial class Data_Equipment
        {
            public static string Equipment_Desc1001 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1001", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1002 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1002", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1003 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1003", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1004 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1004", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1005 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1005", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1006 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1006", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1007 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1007", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1008 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1008", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1009 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1009", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1010 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1010", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1011 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1011", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1012 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1012", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1013 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1013", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1014 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1014", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1015 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1015", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1016 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1016", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1018 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1018", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1019 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1019", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1020 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1020", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1021 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1021", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1022 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1022", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1023 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1023", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1025 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1025", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1026 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1026", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1027 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1027", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1028 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1028", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1029 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1029", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1030 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1030", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1031 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1031", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1032 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1032", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1033 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1033", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1034 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1034", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1035 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1035", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1036 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1036", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1037 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1037", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1038 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1038", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1039 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1039", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1040 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1040", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1041 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1041", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1042 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1042", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1043 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1043", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1044 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1044", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1045 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1045", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1046 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1046", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1047 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1047", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1048 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1048", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1049 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1049", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1502 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1502", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1503 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1503", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1504 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1504", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1505 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1505", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1506 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1506", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1507 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1507", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1509 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1509", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1510 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1510", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1511 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1511", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1512 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1512", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1513 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1513", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1515 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1515", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1516 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1516", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1518 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1518", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1519 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1519", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1521 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1521", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1522 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1522", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1523 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1523", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1524 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1524", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1525 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1525", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1526 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1526", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1527 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1527", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1528 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1528", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1529 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1529", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1530 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1530", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1531 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1531", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1532 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1532", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1533 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1533", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1534 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1534", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1535 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1535", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1536 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1536", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1537 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1537", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1538 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1538", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1539 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1539", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1540 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1540", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1541 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1541", true, 0, true, false, null, null); } }
            public static string Equipment_Desc1542 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc1542", true, 0, true, false, null, null); } }
            public static string Equipment_Desc2001 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc2001", true, 0, true, false, null, null); } }
            public static string Equipment_Desc2002 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc2002", true, 0, true, false, null, null); } }
            public static string Equipment_Desc2003 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc2003", true, 0, true, false, null, null); } }
            public static string Equipment_Desc2004 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc2004", true, 0, true, false, null, null); } }
            public static string Equipment_Desc2501 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc2501", true, 0, true, false, null, null); } }
            public static string Equipment_Desc2502 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc2502", true, 0, true, false, null, null); } }
            public static string Equipment_Desc2503 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc2503", true, 0, true, false, null, null); } }
            public static string Equipment_Desc2504 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc2504", true, 0, true, false, null, null); } }
            public static string Equipment_Desc2505 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc2505", true, 0, true, false, null, null); } }
            public static string Equipment_Desc2506 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc2506", true, 0, true, false, null, null); } }
            public static string Equipment_Desc2507 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc2507", true, 0, true, false, null, null); } }
            public static string Equipment_Desc2508 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc2508", true, 0, true, false, null, null); } }
            public static string Equipment_Desc2509 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc2509", true, 0, true, false, null, null); } }
            public static string Equipment_Desc500 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Desc500", true, 0, true, false, null, null); } }
            public static string Equipment_Name1001 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1001", true, 0, true, false, null, null); } }
            public static string Equipment_Name1002 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1002", true, 0, true, false, null, null); } }
            public static string Equipment_Name1003 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1003", true, 0, true, false, null, null); } }
            public static string Equipment_Name1004 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1004", true, 0, true, false, null, null); } }
            public static string Equipment_Name1005 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1005", true, 0, true, false, null, null); } }
            public static string Equipment_Name1006 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1006", true, 0, true, false, null, null); } }
            public static string Equipment_Name1007 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1007", true, 0, true, false, null, null); } }
            public static string Equipment_Name1008 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1008", true, 0, true, false, null, null); } }
            public static string Equipment_Name1009 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1009", true, 0, true, false, null, null); } }
            public static string Equipment_Name1010 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1010", true, 0, true, false, null, null); } }
            public static string Equipment_Name1011 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1011", true, 0, true, false, null, null); } }
            public static string Equipment_Name1012 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1012", true, 0, true, false, null, null); } }
            public static string Equipment_Name1013 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1013", true, 0, true, false, null, null); } }
            public static string Equipment_Name1014 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1014", true, 0, true, false, null, null); } }
            public static string Equipment_Name1015 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1015", true, 0, true, false, null, null); } }
            public static string Equipment_Name1016 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1016", true, 0, true, false, null, null); } }
            public static string Equipment_Name1018 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1018", true, 0, true, false, null, null); } }
            public static string Equipment_Name1019 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1019", true, 0, true, false, null, null); } }
            public static string Equipment_Name1020 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1020", true, 0, true, false, null, null); } }
            public static string Equipment_Name1021 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1021", true, 0, true, false, null, null); } }
            public static string Equipment_Name1022 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1022", true, 0, true, false, null, null); } }
            public static string Equipment_Name1023 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1023", true, 0, true, false, null, null); } }
            public static string Equipment_Name1025 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1025", true, 0, true, false, null, null); } }
            public static string Equipment_Name1026 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1026", true, 0, true, false, null, null); } }
            public static string Equipment_Name1027 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1027", true, 0, true, false, null, null); } }
            public static string Equipment_Name1028 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1028", true, 0, true, false, null, null); } }
            public static string Equipment_Name1029 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1029", true, 0, true, false, null, null); } }
            public static string Equipment_Name1030 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1030", true, 0, true, false, null, null); } }
            public static string Equipment_Name1031 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1031", true, 0, true, false, null, null); } }
            public static string Equipment_Name1032 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1032", true, 0, true, false, null, null); } }
            public static string Equipment_Name1033 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1033", true, 0, true, false, null, null); } }
            public static string Equipment_Name1034 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1034", true, 0, true, false, null, null); } }
            public static string Equipment_Name1035 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1035", true, 0, true, false, null, null); } }
            public static string Equipment_Name1036 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1036", true, 0, true, false, null, null); } }
            public static string Equipment_Name1037 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1037", true, 0, true, false, null, null); } }
            public static string Equipment_Name1038 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1038", true, 0, true, false, null, null); } }
            public static string Equipment_Name1039 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1039", true, 0, true, false, null, null); } }
            public static string Equipment_Name1040 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1040", true, 0, true, false, null, null); } }
            public static string Equipment_Name1041 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1041", true, 0, true, false, null, null); } }
            public static string Equipment_Name1042 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1042", true, 0, true, false, null, null); } }
            public static string Equipment_Name1043 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1043", true, 0, true, false, null, null); } }
            public static string Equipment_Name1044 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1044", true, 0, true, false, null, null); } }
            public static string Equipment_Name1045 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1045", true, 0, true, false, null, null); } }
            public static string Equipment_Name1046 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1046", true, 0, true, false, null, null); } }
            public static string Equipment_Name1047 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1047", true, 0, true, false, null, null); } }
            public static string Equipment_Name1048 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1048", true, 0, true, false, null, null); } }
            public static string Equipment_Name1049 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1049", true, 0, true, false, null, null); } }
            public static string Equipment_Name1502 { get { return ScriptLocalization.Get("Data/Equipment/Equipment_Name1502", true, 0, true, false, null, null); } }
        }

        #endregion
    }
}
