/*
 * Four properties that return ScriptLocalization.Get for fixed Data/MapInScript/StoryCollectTitle
 * keys. Orange, for example, reads Data/MapInScript/StoryCollectTitle/Orange afresh each time.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class Data_MapInScript_StoryCollectTitle
		{
			public static string GetALetter{ get { return ScriptLocalization.Get("Data/MapInScript/StoryCollectTitle/GetALetter"); } }
			public static string Orange{ get { return ScriptLocalization.Get("Data/MapInScript/StoryCollectTitle/Orange"); } }
			public static string Rice{ get { return ScriptLocalization.Get("Data/MapInScript/StoryCollectTitle/Rice"); } }
			public static string WriteALetter{ get { return ScriptLocalization.Get("Data/MapInScript/StoryCollectTitle/WriteALetter"); } }
		}
	}
}
