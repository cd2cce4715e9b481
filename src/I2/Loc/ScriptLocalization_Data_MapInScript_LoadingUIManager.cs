/*
 * Read-only properties returning ScriptLocalization.Get for fixed
 * Data/MapInScript/LoadingUIManager term keys, looked up afresh on each read.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class Data_MapInScript_LoadingUIManager
		{
			public static string LoadingAdd{ get { return ScriptLocalization.Get("Data/MapInScript/LoadingUIManager/LoadingAdd"); } }
			public static string LoadingFirstTime{ get { return ScriptLocalization.Get("Data/MapInScript/LoadingUIManager/LoadingFirstTime"); } }
			public static string LoadingFormat{ get { return ScriptLocalization.Get("Data/MapInScript/LoadingUIManager/LoadingFormat"); } }
			public static string LoadingStart_0{ get { return ScriptLocalization.Get("Data/MapInScript/LoadingUIManager/LoadingStart_0"); } }
			public static string LoadingStart_1{ get { return ScriptLocalization.Get("Data/MapInScript/LoadingUIManager/LoadingStart_1"); } }
			public static string LoadingStart_2{ get { return ScriptLocalization.Get("Data/MapInScript/LoadingUIManager/LoadingStart_2"); } }
			public static string LoadingStart_3{ get { return ScriptLocalization.Get("Data/MapInScript/LoadingUIManager/LoadingStart_3"); } }
			public static string LoadingStart_4{ get { return ScriptLocalization.Get("Data/MapInScript/LoadingUIManager/LoadingStart_4"); } }
		}
	}
}
