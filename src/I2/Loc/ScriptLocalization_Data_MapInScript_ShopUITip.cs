/*
 * Five properties that return ScriptLocalization.Get for fixed Data/MapInScript/ShopUITip keys
 * each time they are read.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class Data_MapInScript_ShopUITip
		{
			public static string CoinNotEnough{ get { return ScriptLocalization.Get("Data/MapInScript/ShopUITip/CoinNotEnough"); } }
			public static string EquipExist{ get { return ScriptLocalization.Get("Data/MapInScript/ShopUITip/EquipExist"); } }
			public static string EquipFull{ get { return ScriptLocalization.Get("Data/MapInScript/ShopUITip/EquipFull"); } }
			public static string PropFull{ get { return ScriptLocalization.Get("Data/MapInScript/ShopUITip/PropFull"); } }
			public static string Tip{ get { return ScriptLocalization.Get("Data/MapInScript/ShopUITip/Tip"); } }
		}
	}
}
