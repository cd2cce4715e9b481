/*
 * Exposes a fixed set of translation terms as static string properties, grouped into nested static
 * classes whose names mirror the middle segment of each term key. Every getter does the same one
 * thing: it passes one hard-coded key string to ScriptLocalization.Get, with the same trailing
 * arguments, and returns the result. Nothing is stored, so each read performs a fresh lookup. Text
 * read after a language switch reflects the new language, while strings a caller kept from earlier
 * reads do not. No call order is required, and any property can be read at any time in any
 * sequence.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        public static partial class Data_MapMainEvent
        {
            /// <summary>
            /// Key layout: the class name Data_MapMainEvent becomes the path Data/MapMainEvent. The
            /// term name Event_5105_P0 is appended whole, underscores and _P0 tail included, giving
            /// "Data/MapMainEvent/Event_5105_P0".
            /// </summary>
            public static string Event_5105_P0
            {
                // Only a get accessor is declared, so the property is read-only. An assignment
                // such as Data_MapMainEvent.Event_5105_P0 = "x" fails to compile.
                get
                {
                    // Get receives the key plus six literal arguments: true, 0, true, false, null
                    // and null. Each getter in this file passes these same six, whereas the
                    // MapInScript groups pass only the key. Changing the arguments in one getter
                    // alone would make that single term behave differently in Get from its
                    // neighbours.
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5105_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_5106_P0
            {
                get
                {
                    // The getter returns Get's result unchanged. No null or empty check, trimming
                    // or formatting happens here, so callers see exactly what Get produced.
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5106_P0", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Suffix numbers in this group all have four digits. Numeric order and the ordinal
            /// order used for listing the members therefore agree here, unlike in
            /// Data_MapRandomEvent.
            /// </summary>
            public static string Event_5200_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5200_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_5201_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5201_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_5202_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5202_P0", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The key literal is checked only at run time. A typo in
            /// "Data/MapMainEvent/Event_5203_P0" still compiles, while renaming the property breaks
            /// each caller at compile time.
            /// </summary>
            public static string Event_5203_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5203_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_5204_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5204_P0", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// nameof(Event_5205_P0) yields only "Event_5205_P0", the last segment of the key. Code
            /// that needs the full key must put "Data/MapMainEvent/" in front of it.
            /// </summary>
            public static string Event_5205_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5205_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_5206_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5206_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_5207_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5207_P0", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The number sits in the term name as written. A caller that builds the term name from
            /// an int needs the same digits plus the _P0 tail, so 5300 becomes "Event_5300_P0".
            /// </summary>
            public static string Event_5300_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5300_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_5301_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5301_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_5302_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5302_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_5303_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5303_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_5304_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5304_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_5305_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapMainEvent/Event_5305_P0", true, 0, true, false, null, null);
                }
            }
        }

        /// <summary>
        /// Holds forty-four terms, and each key ends in _P0. Members follow ordinal string order,
        /// not numeric order. Comparing "Event_1_P0" with "Event_100_P0", the first seven
        /// characters match, then '_' (0x5F) meets '0' (0x30). So Event_100_P0 and the rest of its
        /// block come before Event_1_P0.
        /// </summary>
        public static class Data_MapRandomEvent
        {
            /// <summary>
            /// The suffix 0 is written without padding, as "Event_0_P0". An int-to-term conversion
            /// for this group must therefore not pad, the opposite of Passive_desc_02 in
            /// Data_PassiveAbility.
            /// </summary>
            public static string Event_0_P0
            {
                // As a property and not a const, this value cannot be a switch case label or an
                // attribute argument. Code that needs a compile-time value must use the key
                // literal and call Get itself.
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_0_P0", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Event_100_P0 starts a run of nine suffixes, 100 through 108, with no gap. The blocks
            /// starting at 200, 300 and 400 follow the same pattern.
            /// </summary>
            public static string Event_100_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_100_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_101_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_101_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_102_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_102_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_103_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_103_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_104_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_104_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_105_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_105_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_106_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_106_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_107_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_107_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_108_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_108_P0", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Event_1_P0 comes after Event_108_P0 because of ordinal order. To find a term in this
            /// list, compare it character by character rather than by numeric value.
            /// </summary>
            public static string Event_1_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_1_P0", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The 200 block starts here. It runs 200 to 208 and comes after Event_1_P0, because
            /// '2' sorts after '1' at the seventh character.
            /// </summary>
            public static string Event_200_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_200_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_201_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_201_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_202_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_202_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_203_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_203_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_204_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_204_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_205_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_205_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_206_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_206_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_207_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_207_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_208_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_208_P0", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Event_2_P0 sits between the 200 block and the 300 block for the same ordinal reason:
            /// "Event_2_" sorts after "Event_208" because '_' comes after '0'.
            /// </summary>
            public static string Event_2_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_2_P0", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The 300 block, 300 to 308, again holds nine consecutive suffixes.
            /// </summary>
            public static string Event_300_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_300_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_301_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_301_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_302_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_302_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_303_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_303_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_304_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_304_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_305_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_305_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_306_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_306_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_307_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_307_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_308_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_308_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_3_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_3_P0", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The 400 block, 400 to 408, is the last three-digit run in this class.
            /// </summary>
            public static string Event_400_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_400_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_401_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_401_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_402_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_402_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_403_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_403_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_404_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_404_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_405_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_405_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_406_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_406_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_407_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_407_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_408_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_408_P0", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// After Event_4_P0 only the single-digit suffixes 5, 6 and 7 remain. This class has no
            /// property with a three-digit suffix starting with 5, 6 or 7.
            /// </summary>
            public static string Event_4_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_4_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_5_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_5_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_6_P0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_6_P0", true, 0, true, false, null, null);
                }
            }

            public static string Event_7_P0
            {
                get
                {
                    // Event_7_P0 is the last member. The getter body is identical across the group
                    // apart from the key, so a new term needs only a copied property with its name
                    // and the last key segment changed.
                    return ScriptLocalization.Get("Data/MapRandomEvent/Event_7_P0", true, 0, true, false, null, null);
                }
            }
        }

        /// <summary>
        /// Holds twenty-five terms keyed shu2_ plus a number from 0 to 29. The numbers 15, 16, 19,
        /// 20 and 22 have no property here, so a caller that indexes these by number needs a
        /// mapping that skips them. Ordinal order puts shu2_10 through shu2_18 before shu2_2.
        /// </summary>
        public static class Data_MapSightToItem
        {
            /// <summary>
            /// Worked key: "Data/MapSightToItem/shu2_0". The shu2_ stem is kept as written, and the
            /// number carries no padding.
            /// </summary>
            public static string shu2_0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_0", true, 0, true, false, null, null);
                }
            }

            public static string shu2_1
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// shu2_10 follows shu2_1 and precedes shu2_2. "shu2_1" is a prefix of "shu2_10", and
            /// '1' sorts before '2' at the sixth character.
            /// </summary>
            public static string shu2_10
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_10", true, 0, true, false, null, null);
                }
            }

            public static string shu2_11
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_11", true, 0, true, false, null, null);
                }
            }

            public static string shu2_12
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_12", true, 0, true, false, null, null);
                }
            }

            public static string shu2_13
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_13", true, 0, true, false, null, null);
                }
            }

            public static string shu2_14
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_14", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// shu2_17 comes directly after shu2_14, since suffixes 15 and 16 have no property in
            /// this class.
            /// </summary>
            public static string shu2_17
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_17", true, 0, true, false, null, null);
                }
            }

            public static string shu2_18
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_18", true, 0, true, false, null, null);
                }
            }

            public static string shu2_2
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// shu2_21 follows shu2_2, because 19 and 20 have no property. The next member,
            /// shu2_23, likewise skips 22.
            /// </summary>
            public static string shu2_21
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_21", true, 0, true, false, null, null);
                }
            }

            public static string shu2_23
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_23", true, 0, true, false, null, null);
                }
            }

            public static string shu2_24
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_24", true, 0, true, false, null, null);
                }
            }

            public static string shu2_25
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_25", true, 0, true, false, null, null);
                }
            }

            public static string shu2_26
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_26", true, 0, true, false, null, null);
                }
            }

            public static string shu2_27
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_27", true, 0, true, false, null, null);
                }
            }

            public static string shu2_28
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_28", true, 0, true, false, null, null);
                }
            }

            public static string shu2_29
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_29", true, 0, true, false, null, null);
                }
            }

            public static string shu2_3
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_3", true, 0, true, false, null, null);
                }
            }

            public static string shu2_4
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_4", true, 0, true, false, null, null);
                }
            }

            public static string shu2_5
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_5", true, 0, true, false, null, null);
                }
            }

            public static string shu2_6
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_6", true, 0, true, false, null, null);
                }
            }

            public static string shu2_7
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_7", true, 0, true, false, null, null);
                }
            }

            public static string shu2_8
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_8", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// shu2_9 closes the list, because '9' sorts after the first digit of each other
            /// suffix.
            /// </summary>
            public static string shu2_9
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSightToItem/shu2_9", true, 0, true, false, null, null);
                }
            }
        }

        /// <summary>
        /// Holds twenty-one terms keyed Info_ plus a number of one or four digits. Ordinal order
        /// places Info_1001 between Info_1 and Info_2, and the whole 2000 range between Info_2 and
        /// Info_3.
        /// </summary>
        public static class Data_MapSwitchInfo
        {
            public static string Info_0
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_0", true, 0, true, false, null, null);
                }
            }

            public static string Info_1
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Info_1001 is the only suffix in the 1000 range here. It sorts right after Info_1
            /// because "Info_1" is its prefix.
            /// </summary>
            public static string Info_1001
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_1001", true, 0, true, false, null, null);
                }
            }

            public static string Info_2
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The 2000 range runs in steps of ten from 2000 to 2110. In addition, 2010 and 2110
            /// each have a neighbour one higher, 2011 and 2111.
            /// </summary>
            public static string Info_2000
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_2000", true, 0, true, false, null, null);
                }
            }

            public static string Info_2010
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_2010", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Info_2011 is one of the two off-step suffixes in the 2000 range. Its key is
            /// independent of Info_2010 despite the adjacent numbers.
            /// </summary>
            public static string Info_2011
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_2011", true, 0, true, false, null, null);
                }
            }

            public static string Info_2020
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_2020", true, 0, true, false, null, null);
                }
            }

            public static string Info_2030
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_2030", true, 0, true, false, null, null);
                }
            }

            public static string Info_2040
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_2040", true, 0, true, false, null, null);
                }
            }

            public static string Info_2050
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_2050", true, 0, true, false, null, null);
                }
            }

            public static string Info_2060
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_2060", true, 0, true, false, null, null);
                }
            }

            public static string Info_2070
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_2070", true, 0, true, false, null, null);
                }
            }

            public static string Info_2080
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_2080", true, 0, true, false, null, null);
                }
            }

            public static string Info_2090
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_2090", true, 0, true, false, null, null);
                }
            }

            public static string Info_2100
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_2100", true, 0, true, false, null, null);
                }
            }

            public static string Info_2110
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_2110", true, 0, true, false, null, null);
                }
            }

            public static string Info_2111
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_2111", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Info_3 and Info_3000 sit side by side because "Info_3" is a prefix of "Info_3000".
            /// Info_4, a single digit, ends the group.
            /// </summary>
            public static string Info_3
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_3", true, 0, true, false, null, null);
                }
            }

            public static string Info_3000
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_3000", true, 0, true, false, null, null);
                }
            }

            public static string Info_4
            {
                get
                {
                    return ScriptLocalization.Get("Data/MapSwitchInfo/Info_4", true, 0, true, false, null, null);
                }
            }
        }

        /// <summary>
        /// Holds eight terms named Monster_BattleTips followed by three digits, from 201 to 213.
        /// The numbers 202, 203, 205, 207 and 209 have no property here.
        /// </summary>
        public static class Data_Monster
        {
            /// <summary>
            /// The key repeats Monster in both path and term: "Data/Monster/Monster_BattleTips201".
            /// In this group no underscore separates the number from the name, unlike in the Event_
            /// and Info_ terms.
            /// </summary>
            public static string Monster_BattleTips201
            {
                get
                {
                    return ScriptLocalization.Get("Data/Monster/Monster_BattleTips201", true, 0, true, false, null, null);
                }
            }

            public static string Monster_BattleTips204
            {
                get
                {
                    return ScriptLocalization.Get("Data/Monster/Monster_BattleTips204", true, 0, true, false, null, null);
                }
            }

            public static string Monster_BattleTips206
            {
                get
                {
                    return ScriptLocalization.Get("Data/Monster/Monster_BattleTips206", true, 0, true, false, null, null);
                }
            }

            public static string Monster_BattleTips208
            {
                get
                {
                    return ScriptLocalization.Get("Data/Monster/Monster_BattleTips208", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Suffixes 210 through 213 run without a gap. All have three digits, so ordinal and
            /// numeric order agree in this class.
            /// </summary>
            public static string Monster_BattleTips210
            {
                get
                {
                    return ScriptLocalization.Get("Data/Monster/Monster_BattleTips210", true, 0, true, false, null, null);
                }
            }

            public static string Monster_BattleTips211
            {
                get
                {
                    return ScriptLocalization.Get("Data/Monster/Monster_BattleTips211", true, 0, true, false, null, null);
                }
            }

            public static string Monster_BattleTips212
            {
                get
                {
                    return ScriptLocalization.Get("Data/Monster/Monster_BattleTips212", true, 0, true, false, null, null);
                }
            }

            public static string Monster_BattleTips213
            {
                get
                {
                    return ScriptLocalization.Get("Data/Monster/Monster_BattleTips213", true, 0, true, false, null, null);
                }
            }
        }

        public static partial class Data_PassiveAbility
        {
            /// <summary>
            /// The first members use two-digit suffixes with a leading zero, 02 to 09, giving the
            /// key "Data/PassiveAbility/Passive_desc_02". A caller turning the int 2 into a term
            /// name must pad it to two digits, while from 10 upward the digits are used as written.
            /// </summary>
            public static string Passive_desc_02
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_02", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_03
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_03", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_04
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_04", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_05
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_05", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Within the zero-padded suffixes each number has the same length, so the listing here
            /// is also in numeric order.
            /// </summary>
            public static string Passive_desc_08
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_08", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_09
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_09", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_10
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_10", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Passive_desc_100 comes before Passive_desc_1002 because "100" is a prefix of "1002".
            /// Passive_desc_1002 to 1004 in turn come before Passive_desc_101, because '0' sorts
            /// before '1' at the third digit.
            /// </summary>
            public static string Passive_desc_100
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_100", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_1002
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_1002", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_1003
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_1003", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_1004
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_1004", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_101
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_101", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_102
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_102", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_103
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_103", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Passive_desc_1034 and Passive_desc_1038 sort before Passive_desc_104. Their third
            /// digit, '3', comes before '4'.
            /// </summary>
            public static string Passive_desc_1034
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_1034", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_1038
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_1038", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_104
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_104", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_105
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_105", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Four-digit suffixes such as 1057, 1060, 1064, 1069, 1074 and 1088 are interleaved
            /// with the three-digit ones. Each follows the three-digit suffix that is its prefix's
            /// neighbour in ordinal order.
            /// </summary>
            public static string Passive_desc_1057
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_1057", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_106
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_106", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_1060
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_1060", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_1064
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_1064", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_1069
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_1069", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_107
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_107", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_1074
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_1074", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_108
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_108", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_1088
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_1088", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_109
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_109", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Passive_desc_11 follows Passive_desc_109, because '_' ends "Passive_desc_1" for the
            /// 1-prefixed suffixes and the comparison then moves on to the second digit.
            /// </summary>
            public static string Passive_desc_11
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_11", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Passive_desc_110 to Passive_desc_115 form a consecutive run of three-digit suffixes.
            /// </summary>
            public static string Passive_desc_110
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_110", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_111
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_111", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_112
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_112", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_113
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_113", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_114
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_114", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_115
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_115", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// From Passive_desc_12 onward the suffixes have two digits, so ordinal and numeric
            /// order agree again through to the end of the class.
            /// </summary>
            public static string Passive_desc_12
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_12", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_13
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_13", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_14
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_14", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_15
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_15", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_16
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_16", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_17
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_17", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_18
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_18", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_19
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_19", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_20
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_20", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_21
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_21", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_22
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_22", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_23
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_23", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_24
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_24", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_25
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_25", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_26
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_26", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_28
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_28", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_29
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_29", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_30
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_30", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_31
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_31", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_32
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_32", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_33
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_33", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_34
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_34", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_35
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_35", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_36
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_36", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_37
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_37", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_38
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_38", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_39
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_39", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_40
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_40", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_41
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_41", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_42
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_42", true, 0, true, false, null, null);
                }
            }

            public static string Passive_desc_43
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_43", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Passive_desc_44 is the last member. Its getter passes the same six trailing
            /// arguments as each other getter in this file.
            /// </summary>
            public static string Passive_desc_44
            {
                get
                {
                    return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_44", true, 0, true, false, null, null);
                }
            }
        }
    }
}
