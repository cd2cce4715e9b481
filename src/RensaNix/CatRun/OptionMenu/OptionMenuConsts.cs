/*
 * Holds the option menu's form names, matched against each form's serialized FormName.
 */
namespace RensaNix.CatRun.OptionMenu
{
    public static class OptionMenuConsts
    {
        /// <summary>选项菜单各界面的名字</summary>
        public static class OptionMenuUIFormName
        {
            public const string OptionMenu = "OptionMenu";
        }
    }
}
