/*
 * One property returning ScriptLocalization.Get for
 * Data/MapInScript/StoryCollectUI/StoryUnlockTip, looked up on each read.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class Data_MapInScript_StoryCollectUI
		{
			public static string StoryUnlockTip{ get { return ScriptLocalization.Get("Data/MapInScript/StoryCollectUI/StoryUnlockTip"); } }
		}
	}
}
