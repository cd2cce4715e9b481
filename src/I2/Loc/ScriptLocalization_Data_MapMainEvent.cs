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
			public static string Event_0_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_0_P0"); } }
			public static string Event_1000_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1000_P0"); } }
			public static string Event_1001_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1001_P0"); } }
			public static string Event_1002_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1002_P0"); } }
			public static string Event_1003_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1003_P0"); } }
			public static string Event_1004_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1004_P0"); } }
			public static string Event_1005_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1005_P0"); } }
			public static string Event_1006_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1006_P0"); } }
			public static string Event_1100_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1100_P0"); } }
			public static string Event_1101_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1101_P0"); } }
			public static string Event_1102_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1102_P0"); } }
			public static string Event_1103_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1103_P0"); } }
			public static string Event_1104_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1104_P0"); } }
			public static string Event_1105_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1105_P0"); } }
			public static string Event_1106_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1106_P0"); } }
			public static string Event_1200_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1200_P0"); } }
			public static string Event_1201_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1201_P0"); } }
			public static string Event_1202_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1202_P0"); } }
			public static string Event_1203_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1203_P0"); } }
			public static string Event_1204_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1204_P0"); } }
			public static string Event_1205_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1205_P0"); } }
			public static string Event_1206_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1206_P0"); } }
			public static string Event_1300_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1300_P0"); } }
			public static string Event_1301_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1301_P0"); } }
			public static string Event_1302_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1302_P0"); } }
			public static string Event_1303_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1303_P0"); } }
			public static string Event_1304_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1304_P0"); } }
			public static string Event_1305_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1305_P0"); } }
			public static string Event_1306_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1306_P0"); } }
			public static string Event_1400_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1400_P0"); } }
			public static string Event_1401_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1401_P0"); } }
			public static string Event_1402_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1402_P0"); } }
			public static string Event_1403_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1403_P0"); } }
			public static string Event_1404_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1404_P0"); } }
			public static string Event_1405_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1405_P0"); } }
			public static string Event_1406_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1406_P0"); } }
			public static string Event_1500_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1500_P0"); } }
			public static string Event_1501_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1501_P0"); } }
			public static string Event_1502_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1502_P0"); } }
			public static string Event_1503_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1503_P0"); } }
			public static string Event_1504_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1504_P0"); } }
			public static string Event_1505_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1505_P0"); } }
			public static string Event_1506_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1506_P0"); } }
			public static string Event_1600_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1600_P0"); } }
			public static string Event_1700_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1700_P0"); } }
			public static string Event_1701_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1701_P0"); } }
			public static string Event_1702_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1702_P0"); } }
			public static string Event_1703_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1703_P0"); } }
			public static string Event_1704_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1704_P0"); } }
			public static string Event_1705_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1705_P0"); } }
			public static string Event_1706_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1706_P0"); } }
			public static string Event_1800_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1800_P0"); } }
			public static string Event_1801_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1801_P0"); } }
			public static string Event_1802_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1802_P0"); } }
			public static string Event_1803_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1803_P0"); } }
			public static string Event_1804_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1804_P0"); } }
			public static string Event_1805_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1805_P0"); } }
			public static string Event_1806_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1806_P0"); } }
			public static string Event_1807_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_1807_P0"); } }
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
			public static string Event_2100_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2100_P0"); } }
			public static string Event_2101_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2101_P0"); } }
			public static string Event_2102_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2102_P0"); } }
			public static string Event_2103_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2103_P0"); } }
			public static string Event_2104_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2104_P0"); } }
			public static string Event_2105_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2105_P0"); } }
			public static string Event_2106_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2106_P0"); } }
			public static string Event_2107_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_2107_P0"); } }
			public static string Event_3000_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_3000_P0"); } }
			public static string Event_5000_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5000_P0"); } }
			public static string Event_5001_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5001_P0"); } }
			public static string Event_5002_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5002_P0"); } }
			public static string Event_5003_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5003_P0"); } }
			public static string Event_5004_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5004_P0"); } }
			public static string Event_5005_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5005_P0"); } }
			public static string Event_5006_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5006_P0"); } }
			public static string Event_5100_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5100_P0"); } }
			public static string Event_5101_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5101_P0"); } }
			public static string Event_5102_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5102_P0"); } }
			public static string Event_5103_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5103_P0"); } }
			public static string Event_5104_P0{ get { return ScriptLocalization.Get("Data/MapMainEvent/Event_5104_P0"); } }
		}
	}
}
