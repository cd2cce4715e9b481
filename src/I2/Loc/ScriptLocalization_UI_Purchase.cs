/*
 * Read-only properties passing fixed UI/Purchase keys to ScriptLocalization.Get. PurchaseAll is a
 * format whose {0} is the price of all roles.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static class UI_Purchase
		{
			public static string LoginFailTips{ get { return ScriptLocalization.Get("UI/Purchase/LoginFailTips"); } }
			public static string PurchaseAll{ get { return ScriptLocalization.Get("UI/Purchase/PurchaseAll"); } }
		}
	}
}
