/*
 * One property returning ScriptLocalization.Get for the fixed key
 * Data/MapInScript/PackList/PackFull on each read.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class Data_MapInScript_PackList
		{
			public static string PackFull{ get { return ScriptLocalization.Get("Data/MapInScript/PackList/PackFull"); } }
		}
	}
}
