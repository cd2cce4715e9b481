/*
 * Four properties that hand fixed Data/MapInScript/RoleUITip keys to ScriptLocalization.Get on
 * each read.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class Data_MapInScript_RoleUITip
		{
			public static string RolePTipSet{ get { return ScriptLocalization.Get("Data/MapInScript/RoleUITip/RolePTipSet"); } }
			public static string RoleTipClear{ get { return ScriptLocalization.Get("Data/MapInScript/RoleUITip/RoleTipClear"); } }
			public static string RoleTipSet{ get { return ScriptLocalization.Get("Data/MapInScript/RoleUITip/RoleTipSet"); } }
			public static string RoleTipTitle{ get { return ScriptLocalization.Get("Data/MapInScript/RoleUITip/RoleTipTitle"); } }
		}
	}
}
