/*
 * Read-only properties, one per term, that pass a fixed key of the form
 * Data/MapMainEvent/Event_<id>_P0 to ScriptLocalization.Get and return its result on every read,
 * with no caching or shared state. Each id is written into both the property name and the key
 * string, so the two must be edited together. No method here takes an id; each text is reached
 * only through its own property name. The class is partial, so more members under the same name
 * can be added in another declaration without touching this one.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Data_MapMainEvent
		{
			/// <summary>
			/// Event_0_P0 is the only id below 1000. Its key reads Data/MapMainEvent/Event_0_P0
			/// with no zero padding, so it is not Event_0000_P0.
			/// </summary>
			public static string Event_0_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_0_P0"); } }
			/// <summary>
			/// Ids 1000 to 1006 form seven consecutive properties. Event_1003_P0, for instance,
			/// returns the text for Data/MapMainEvent/Event_1003_P0.
			/// </summary>
			public static string Event_1000_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1000_P0"); } }
			public static string Event_1001_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1001_P0"); } }
			public static string Event_1002_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1002_P0"); } }
			public static string Event_1003_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1003_P0"); } }
			public static string Event_1004_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1004_P0"); } }
			public static string Event_1005_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1005_P0"); } }
			public static string Event_1006_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1006_P0"); } }
			/// <summary>
			/// The next run restarts at 1100 rather than 1007. Ids 1007 to 1099 have no accessor,
			/// so a reference to Event_1007_P0 will not compile.
			/// </summary>
			public static string Event_1100_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1100_P0"); } }
			public static string Event_1101_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1101_P0"); } }
			public static string Event_1102_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1102_P0"); } }
			public static string Event_1103_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1103_P0"); } }
			public static string Event_1104_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1104_P0"); } }
			public static string Event_1105_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1105_P0"); } }
			public static string Event_1106_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1106_P0"); } }
			/// <summary>
			/// Ids 1200 to 1206, again seven entries. Every key here ends in _P0, and no _P1 or
			/// other suffix appears in this class.
			/// </summary>
			public static string Event_1200_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1200_P0"); } }
			public static string Event_1201_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1201_P0"); } }
			public static string Event_1202_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1202_P0"); } }
			public static string Event_1203_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1203_P0"); } }
			public static string Event_1204_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1204_P0"); } }
			public static string Event_1205_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1205_P0"); } }
			public static string Event_1206_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1206_P0"); } }
			/// <summary>
			/// Ids 1300 to 1306. Each getter does nothing but the ScriptLocalization.Get call, so
			/// reading one has no effect in this class beyond what that call does.
			/// </summary>
			public static string Event_1300_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1300_P0"); } }
			public static string Event_1301_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1301_P0"); } }
			public static string Event_1302_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1302_P0"); } }
			public static string Event_1303_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1303_P0"); } }
			public static string Event_1304_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1304_P0"); } }
			public static string Event_1305_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1305_P0"); } }
			public static string Event_1306_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1306_P0"); } }
			/// <summary>
			/// Ids 1400 to 1406. As in the other runs, no key is built at run time, because the
			/// whole key is a string literal.
			/// </summary>
			public static string Event_1400_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1400_P0"); } }
			public static string Event_1401_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1401_P0"); } }
			public static string Event_1402_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1402_P0"); } }
			public static string Event_1403_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1403_P0"); } }
			public static string Event_1404_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1404_P0"); } }
			public static string Event_1405_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1405_P0"); } }
			public static string Event_1406_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1406_P0"); } }
			/// <summary>
			/// Ids 1500 to 1506 close the first set of seven-entry runs. Event_1506_P0 maps to
			/// Data/MapMainEvent/Event_1506_P0.
			/// </summary>
			public static string Event_1500_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1500_P0"); } }
			public static string Event_1501_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1501_P0"); } }
			public static string Event_1502_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1502_P0"); } }
			public static string Event_1503_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1503_P0"); } }
			public static string Event_1504_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1504_P0"); } }
			public static string Event_1505_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1505_P0"); } }
			public static string Event_1506_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1506_P0"); } }
			/// <summary>
			/// Event_1600_P0 stands alone: 1601 onward has no property, so the next accessor jumps
			/// to 1700.
			/// </summary>
			public static string Event_1600_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1600_P0"); } }
			/// <summary>
			/// Ids 1700 to 1706, seven entries. The returned string follows the language active at
			/// the moment of the call, so a caller that stores it keeps the old text after a
			/// switch.
			/// </summary>
			public static string Event_1700_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1700_P0"); } }
			public static string Event_1701_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1701_P0"); } }
			public static string Event_1702_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1702_P0"); } }
			public static string Event_1703_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1703_P0"); } }
			public static string Event_1704_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1704_P0"); } }
			public static string Event_1705_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1705_P0"); } }
			public static string Event_1706_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1706_P0"); } }
			/// <summary>
			/// The 1800 run is one longer, 1800 to 1807, so eight properties share this prefix.
			/// </summary>
			public static string Event_1800_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1800_P0"); } }
			public static string Event_1801_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1801_P0"); } }
			public static string Event_1802_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1802_P0"); } }
			public static string Event_1803_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1803_P0"); } }
			public static string Event_1804_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1804_P0"); } }
			public static string Event_1805_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1805_P0"); } }
			public static string Event_1806_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1806_P0"); } }
			public static string Event_1807_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1807_P0"); } }
			/// <summary>
			/// Ids 1900 to 1907, eight entries. Event_1907_P0 reads
			/// Data/MapMainEvent/Event_1907_P0.
			/// </summary>
			public static string Event_1900_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1900_P0"); } }
			public static string Event_1901_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1901_P0"); } }
			public static string Event_1902_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1902_P0"); } }
			public static string Event_1903_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1903_P0"); } }
			public static string Event_1904_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1904_P0"); } }
			public static string Event_1905_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1905_P0"); } }
			public static string Event_1906_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1906_P0"); } }
			public static string Event_1907_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1907_P0"); } }
			public static string Event_2000_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2000_P0"); } }
			public static string Event_2001_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2001_P0"); } }
			public static string Event_2002_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2002_P0"); } }
			public static string Event_2003_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2003_P0"); } }
			public static string Event_2004_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2004_P0"); } }
			public static string Event_2005_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2005_P0"); } }
			public static string Event_2006_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2006_P0"); } }
			public static string Event_2007_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2007_P0"); } }
			/// <summary>
			/// Ids 2100 to 2107, the last eight-entry run. After Event_2107_P0 the ids skip to
			/// 3000.
			/// </summary>
			public static string Event_2100_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2100_P0"); } }
			public static string Event_2101_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2101_P0"); } }
			public static string Event_2102_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2102_P0"); } }
			public static string Event_2103_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2103_P0"); } }
			public static string Event_2104_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2104_P0"); } }
			public static string Event_2105_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2105_P0"); } }
			public static string Event_2106_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2106_P0"); } }
			public static string Event_2107_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2107_P0"); } }
			/// <summary>
			/// Event_3000_P0 is the only id in the 3000s, and the ids then skip to 5000.
			/// </summary>
			public static string Event_3000_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_3000_P0"); } }
			/// <summary>
			/// Ids 5000 to 5006, seven entries, with the key form unchanged: Event_5004_P0 reads
			/// Data/MapMainEvent/Event_5004_P0.
			/// </summary>
			public static string Event_5000_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5000_P0"); } }
			public static string Event_5001_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5001_P0"); } }
			public static string Event_5002_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5002_P0"); } }
			public static string Event_5003_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5003_P0"); } }
			public static string Event_5004_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5004_P0"); } }
			public static string Event_5005_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5005_P0"); } }
			public static string Event_5006_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5006_P0"); } }
			/// <summary>
			/// Ids 5100 to 5104 make the shortest run with more than one entry, five properties.
			/// </summary>
			public static string Event_5100_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5100_P0"); } }
			public static string Event_5101_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5101_P0"); } }
			public static string Event_5102_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5102_P0"); } }
			public static string Event_5103_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5103_P0"); } }
			/// <summary>
			/// Event_5104_P0 is the highest id with an accessor. A new event text needs both a term
			/// under Data/MapMainEvent and a property added here or in another part of this partial
			/// class.
			/// </summary>
			public static string Event_5104_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5104_P0"); } }
		}
	}
}
