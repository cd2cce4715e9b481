/*
 * Read-only properties that pass fixed Data/MapInScript/ItemTipUIManager keys to
 * ScriptLocalization.Get on every read; the class is partial, so more accessors for the same group
 * can sit in another declaration.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Data_MapInScript_ItemTipUIManager
		{
			public static string ItemTipSell{ get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipSell"); } }
			public static string ItemTipUnLock{ get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipUnLock"); } }
			public static string ItemTipUnlockBuildCondition{ get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipUnlockBuildCondition"); } }
			public static string ItemTipWithoutPara{ get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipWithoutPara"); } }
		}
	}
}
