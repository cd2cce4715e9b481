/*
 * Read-only properties passing fixed UI/Start/GameMode keys to ScriptLocalization.Get, one for
 * each game mode's label.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class UI_Start_GameMode
		{
			public static string Mode_Easy{ get { return ScriptLocalization.Get("UI/Start/GameMode/Mode_Easy"); } }
			public static string Mode_Hard{ get { return ScriptLocalization.Get("UI/Start/GameMode/Mode_Hard"); } }
			public static string Mode_Infinite{ get { return ScriptLocalization.Get("UI/Start/GameMode/Mode_Infinite"); } }
		}
	}
}
