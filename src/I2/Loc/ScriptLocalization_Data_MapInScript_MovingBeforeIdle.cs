/*
 * Two properties that look up Data/MapInScript/MovingBeforeIdle/GetHeritage and
 * Data/MapInScript/MovingBeforeIdle/Starve through ScriptLocalization.Get on every read.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class Data_MapInScript_MovingBeforeIdle
		{
			public static string GetHeritage{ get { return ScriptLocalization.Get("Data/MapInScript/MovingBeforeIdle/GetHeritage"); } }
			public static string Starve{ get { return ScriptLocalization.Get("Data/MapInScript/MovingBeforeIdle/Starve"); } }
		}
	}
}
