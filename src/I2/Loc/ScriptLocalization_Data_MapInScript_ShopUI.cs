/*
 * Read-only properties passing fixed Data/MapInScript/ShopUI keys to ScriptLocalization.Get.
 * Reward and RewardQues are separate terms, and each is looked up on every read.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class Data_MapInScript_ShopUI
		{
			public static string EquipQues{ get { return ScriptLocalization.Get("Data/MapInScript/ShopUI/EquipQues"); } }
			public static string PropQues{ get { return ScriptLocalization.Get("Data/MapInScript/ShopUI/PropQues"); } }
			public static string Reward{ get { return ScriptLocalization.Get("Data/MapInScript/ShopUI/Reward"); } }
			public static string RewardQues{ get { return ScriptLocalization.Get("Data/MapInScript/ShopUI/RewardQues"); } }
		}
	}
}
