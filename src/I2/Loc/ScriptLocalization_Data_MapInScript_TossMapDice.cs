/*
 * One property returning ScriptLocalization.Get for
 * Data/MapInScript/TossMapDice/TossControlDiceEnd on every read.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class Data_MapInScript_TossMapDice
		{
			public static string TossControlDiceEnd{ get { return ScriptLocalization.Get("Data/MapInScript/TossMapDice/TossControlDiceEnd"); } }
		}
	}
}
