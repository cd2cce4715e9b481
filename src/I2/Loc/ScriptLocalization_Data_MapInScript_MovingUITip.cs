/*
 * Read-only properties that pass fixed Data/MapInScript/MovingUITip keys to ScriptLocalization.Get
 * on every read and return the result. No state is kept between calls, so two reads can return
 * different text if the language changes in between.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class Data_MapInScript_MovingUITip
		{
			public static string MovingTipCoinDesc{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipCoinDesc"); } }
			public static string MovingTipCoinTitle{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipCoinTitle"); } }
			public static string MovingTipCookDesc{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipCookDesc"); } }
			public static string MovingTipCookTitle{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipCookTitle"); } }
			public static string MovingTipEventContinueTitle{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipEventContinueTitle"); } }
			public static string MovingTipExDesc{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipExDesc"); } }
			public static string MovingTipExTitle{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipExTitle"); } }
			public static string MovingTipPassDesc{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipPassDesc"); } }
			public static string MovingTipPassTitle{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipPassTitle"); } }
			public static string MovingTipPickDesc{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipPickDesc"); } }
			public static string MovingTipPickTitle{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipPickTitle"); } }
			public static string MovingTipProgressDesc{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipProgressDesc"); } }
			public static string MovingTipProgressTitle{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipProgressTitle"); } }
			public static string MovingTipRewardDesc{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipRewardDesc"); } }
			public static string MovingTipRewardTitle{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipRewardTitle"); } }
			public static string MovingTipRoleDesc{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipRoleDesc"); } }
			public static string MovingTipRoleTitle{ get { return ScriptLocalization.Get("Data/MapInScript/MovingUITip/MovingTipRoleTitle"); } }
		}
	}
}
