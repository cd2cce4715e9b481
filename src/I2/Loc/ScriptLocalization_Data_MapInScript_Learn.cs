/*
 * Nine read-only properties, each passing a fixed Data/MapInScript/Learn term key to
 * ScriptLocalization.Get and returning the result on every read, with no stored state.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class Data_MapInScript_Learn
		{
			public static string BuildUpInfo{ get { return ScriptLocalization.Get("Data/MapInScript/Learn/BuildUpInfo"); } }
			public static string GoNextLevel{ get { return ScriptLocalization.Get("Data/MapInScript/Learn/GoNextLevel"); } }
			public static string GoOnContinue{ get { return ScriptLocalization.Get("Data/MapInScript/Learn/GoOnContinue"); } }
			public static string GoToBoss{ get { return ScriptLocalization.Get("Data/MapInScript/Learn/GoToBoss"); } }
			public static string GoToUseProps{ get { return ScriptLocalization.Get("Data/MapInScript/Learn/GoToUseProps"); } }
			public static string Known{ get { return ScriptLocalization.Get("Data/MapInScript/Learn/Known"); } }
			public static string LearnInfo{ get { return ScriptLocalization.Get("Data/MapInScript/Learn/LearnInfo"); } }
			public static string No{ get { return ScriptLocalization.Get("Data/MapInScript/Learn/No"); } }
			public static string Yes{ get { return ScriptLocalization.Get("Data/MapInScript/Learn/Yes"); } }
		}
	}
}
