/*
 * Eight read-only properties, each calling ScriptLocalization.Get with a fixed
 * Data/MapInScript/Player key on every read and returning its result unchanged.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class Data_MapInScript_Player
		{
			public static string Boss{ get { return ScriptLocalization.Get("Data/MapInScript/Player/Boss"); } }
			public static string PlayerCantHold{ get { return ScriptLocalization.Get("Data/MapInScript/Player/PlayerCantHold"); } }
			public static string PlayerCantPick{ get { return ScriptLocalization.Get("Data/MapInScript/Player/PlayerCantPick"); } }
			public static string PlayerFarAway{ get { return ScriptLocalization.Get("Data/MapInScript/Player/PlayerFarAway"); } }
			public static string PlayerGetATreasure{ get { return ScriptLocalization.Get("Data/MapInScript/Player/PlayerGetATreasure"); } }
			public static string PlayerRecoverHp{ get { return ScriptLocalization.Get("Data/MapInScript/Player/PlayerRecoverHp"); } }
			public static string PlayerStarve{ get { return ScriptLocalization.Get("Data/MapInScript/Player/PlayerStarve"); } }
			public static string PlayerStay{ get { return ScriptLocalization.Get("Data/MapInScript/Player/PlayerStay"); } }
		}
	}
}
