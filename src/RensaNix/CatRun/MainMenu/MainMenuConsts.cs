/*
 * Names of the main menu forms; MainMenuUIFormManager.OpenUIForm finds a form by comparing its
 * FormName with the given string.
 */
namespace RensaNix.CatRun.MainMenu
{
    public static class MainMenuConsts
    {
        /// <summary>主菜单各界面的名字 (MainMenuUIForm.FormName)</summary>
        public static class UIFormName
        {
            /// <summary>
            /// UIFormPlain sets its name in the scene, so that value must equal one of these; a
            /// name that matches no form only logs an error.
            /// </summary>
            public const string MainMenu = "MainMenu";
            public const string SelectLanguage = "SelectLanguage";
            public const string ChooseClass = "ChooseClass";
            public const string ConfirmOverwrite = "ConfirmOverwrite";
            public const string ConfirmPurchase = "ConfirmPurchase";
            public const string Loading = "Loading";
            public const string SelectArchive = "SelectArchive";
            public const string Settings = "Settings";
            public const string StartTips = "StartTips";
            public const string WaitLogin = "WaitLogin";
            public const string GameMode = "GameMode";
            public const string Statistics = "Statistics";
            public const string Warning = "Warning";
        }
    }
}
