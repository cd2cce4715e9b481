/*
 * Three read-only properties that pass fixed keys under Data/MapInScript/MoveingBefore to
 * ScriptLocalization.Get and return the result each time they are read.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class Data_MapInScript_MoveingBefore
		{
			public static string StarveToBlood{ get { return ScriptLocalization.Get("Data/MapInScript/MoveingBefore/StarveToBlood"); } }
			public static string StarveToDrop{ get { return ScriptLocalization.Get("Data/MapInScript/MoveingBefore/StarveToDrop"); } }
			public static string StarveToEat{ get { return ScriptLocalization.Get("Data/MapInScript/MoveingBefore/StarveToEat"); } }
		}
	}
}
