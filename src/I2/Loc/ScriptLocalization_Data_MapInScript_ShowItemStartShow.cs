/*
 * Three properties that look up fixed Data/MapInScript/ShowItemStartShow keys through
 * ScriptLocalization.Get on every read and return the result, keeping no state of their own.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class Data_MapInScript_ShowItemStartShow
		{
			public static string ShowStartGetMonster{ get { return ScriptLocalization.Get("Data/MapInScript/ShowItemStartShow/ShowStartGetMonster"); } }
			public static string ShowStartNotEnoughMoney{ get { return ScriptLocalization.Get("Data/MapInScript/ShowItemStartShow/ShowStartNotEnoughMoney"); } }
			public static string ShowStartOpenGolden{ get { return ScriptLocalization.Get("Data/MapInScript/ShowItemStartShow/ShowStartOpenGolden"); } }
		}
	}
}
