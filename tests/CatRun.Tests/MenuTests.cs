/*
 * Exercises the title menu, the first-run language screen, settings, new-game and continue flows,
 * store purchases and two helper components. Each test drives a GameHost with text commands such
 * as "click", "slide", "wait" and "key", then reads the host's "screen" listing of label lines and
 * button states. Persistence is checked by calling PlayerPrefs.Reload, sometimes with
 * FrameLoop.Reset, and starting a new host, so the later host must find what the earlier one
 * wrote. Reflection helpers reach non-public methods and a private static term table, and a log
 * hook collects Unity log messages for assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DarkTonic.MasterAudio;
using I2.Loc;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.GameFramework.IAP;
using RensaNix.CatRun.GameFramework.LoadSave;
using RensaNix.CatRun.GameFramework.Template;
using RensaNix.CatRun.Host;
using RensaNix.CatRun.Test;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    public class MenuTests : EngineTest
    {
        /// <summary>
        /// With languageScreen false this returns the menu host from MapTests.StartMenu. With true
        /// it builds and starts a bare GameHost, which is the path the language-screen tests use to
        /// reach that screen.
        /// </summary>
        private static GameHost StartHost(bool languageScreen = false)
        {
            if (!languageScreen) return MapTests.StartMenu();
            var host = new GameHost();
            host.Start();
            return host;
        }

        /// <summary>
        /// Each call takes a fresh snapshot of the host's "screen" output, so a list read before a
        /// click does not show that click's effect and has to be read again.
        /// </summary>
        private static List<string> Screen(GameHost host) => host.Execute("screen").ToList();

        /// <summary>
        /// The singleton is read again on every access rather than cached, so after a reset or a
        /// new host the property returns whichever instance is current.
        /// </summary>
        private static LoadSave Save => SingletonBehaviour<LoadSave>.Instance;

        /// <summary>New Game, one ability of a class, Go, and the time the animations take.</summary>
        private static void PlayNewGame(GameHost host, string abilityButton)
        {
            // After the ability and Go clicks, the wait of 1.5 seconds is the same one
            // NewGame_StoresTheChosenClassAndAbility_AndLoadsMain needs before Main is the active
            // scene.
            host.Execute("click ButtonNewGame");
            host.Execute("click " + abilityButton);
            host.Execute("click Go");
            host.Execute("wait 1.5");
        }

        /// <summary>
        /// The Block object is present right after start and gone after one second of waiting.
        /// Continue is listed as unclickable because a fresh run has no save.
        /// </summary>
        [Fact]
        public void Title_ShowsVersionUserNameAndMode_FadesTheCover_ContinueOnlyWithASave()
        {
            // UserName is written before the host starts so the title can show it when it first
            // builds.
            PlayerPrefs.SetString("UserName", "Tom");
            GameHost host = StartHost();
            List<string> screen = Screen(host);
            Assert.Contains("TextVersion: v1.0.0", screen);
            Assert.Contains("TextUserName: Tom", screen);
            Assert.Contains("Buttonmode: Easy", screen);
            Assert.Contains("[ButtonContinue] (can't be clicked)", screen);
            Assert.NotNull(host.Find("MainMenu/Block"));
            host.Execute("wait 1");
            Assert.Null(host.Find("MainMenu/Block"));
        }

        [Theory]
        [InlineData(1, 3, "Buttonmode: Hard 3")]
        [InlineData(2, 0, "Buttonmode: Endless")]
        public void Title_ShowsTheSavedMode(int mode, int hardLevel, string label)
        {
            // The Unlock pref is written as JSON before startup. For example, Cmode 1 with
            // HardLevel 3 gives "Hard 3", while Cmode 2 gives "Endless" and its hard level of 0
            // plays no part in the label.
            PlayerPrefs.SetString("Unlock", "{\"Cmode\":" + mode + ",\"HardLevel\":" + hardLevel + "}");
            Assert.Contains(label, Screen(StartHost()));
        }

        [Fact]
        public void GameMode_TheChosenModeIsSaved_AndShownOnTheTitle()
        {
            GameHost host = StartHost();
            host.Execute("click Buttonmode");
            host.Execute("click ModeEndless");
            List<string> screen = Screen(host);
            Assert.Contains("Buttonmode: Endless", screen);
            // Picking a mode closes the game-mode form at once, so its heading is gone from the
            // same screen read.
            Assert.DoesNotContain("GameModeText: Game mode", screen);

            // The check runs after a prefs reload and frame reset, so the chosen mode must have
            // been written to prefs and not only kept in memory.
            PlayerPrefs.Reload();
            FrameLoop.Reset();
            Assert.True(Save.IfEndlessMode());
        }

        [Theory]
        [InlineData("ButtonNewGame", "Class0: Knight")]
        [InlineData("ButtonSelectArchive", "SelectArchiveText: Archives")]
        [InlineData("ButtonSettings", "SettingsText: Settings")]
        [InlineData("Buttonmode", "GameModeText: Game mode")]
        [InlineData("ButtonStatistics", "StatisticsText: Statistics")]
        [InlineData("ButtonStartTips", "StartTipsText: Choose a class and one of its abilities, then press Go.")]
        public void TitleButtons_OpenTheirForms_WhichClose(string button, string line)
        {
            GameHost host = StartHost();
            host.Execute("click " + button);
            Assert.Contains(line, Screen(host));
            // The form name comes from the expected line. For example, "SettingsText: Settings"
            // splits to "SettingsText", drops "Text" to become "Settings", and the test then
            // clicks "CloseSettings".
            string form = line.Split(':')[0].Replace("Text", "");
            // The new-game case yields "Class0", which has no matching close button, so that case
            // stops after the open check.
            if (form.StartsWith("Class")) return;
            host.Execute("click Close" + form);
            Assert.DoesNotContain(line, Screen(host));
        }

        [Fact]
        public void Settings_SlidersKeepTheVolumesThroughARestart_AndMutedEffectsSilenceTheClicks()
        {
            GameHost host = StartHost();
            // MapTests.Run executes these commands in order: the volumes are changed and effects
            // muted, then Settings is closed, reopened and effects are unmuted.
            MapTests.Run(host, "click ButtonSettings", "slide SliderMusic 0.3", "slide SliderMaster -2",
                "click ToggleMuteEffects", "click CloseSettings", "click ButtonSettings", "click ToggleMuteEffects");
            // Exactly one Click is expected for the whole sequence, so clicks made while effects
            // are muted add nothing to PlayedSounds.
            Assert.Equal(new[] { "Click" }, MasterAudio.PlayedSounds);

            // The reset and reload come before a new host starts, so the slider values below can
            // only have come from what was saved.
            FrameLoop.Reset();
            PlayerPrefs.Reload();
            host = StartHost();
            host.Execute("click ButtonSettings");
            Assert.Contains("[SliderMusic] 0.3 (slide)", Screen(host));
            // A master value set to -2 reads back as 0 after the restart, so the stored or shown
            // value stays within the slider's range.
            Assert.Contains("[SliderMaster] 0 (slide)", Screen(host));
        }

        [Fact]
        public void Login_SignsInToTheStore_AndWaitLoginCloses()
        {
            GameHost host = StartHost();
            host.Execute("click ButtonLogin");
            // The store reports initialized right after the click, and no WaitLoginText line
            // remains, so the waiting form has already closed within the same step.
            Assert.True(SingletonBehaviour<IAPManager>.Instance.IsInitialized());
            Assert.DoesNotContain(Screen(host), l => l.StartsWith("WaitLoginText"));
        }

        [Fact]
        public void Quit_PlaysItsAnimation_ThenEndsTheHost()
        {
            GameHost host = StartHost();
            host.Execute("click ButtonQuit");
            // Quitting is not immediate: host.Quit stays false until half a second of waiting lets
            // the quit animation run.
            Assert.False(host.Quit);
            host.Execute("wait 0.5");
            Assert.True(host.Quit);
        }

        [Fact]
        public void LanguageScreen_OnTheFirstRun_HidesTheButtons_GoesOnToLoginAndTips_AndCanBeTurnedOff()
        {
            GameHost host = StartHost(languageScreen: true);
            List<string> screen = Screen(host);
            Assert.Contains("SelectLanguageText: Language / 语言", screen);
            // On the bare host the language form is showing and the title's New Game button is not
            // listed yet.
            Assert.DoesNotContain("[ButtonNewGame]", screen);

            host.Execute("click ToggleHide");
            // Ticking ToggleHide writes SelectLanguageHide as 1 at once, before Next is pressed.
            Assert.Equal(1, PlayerPrefs.GetInt("SelectLanguageHide"));
            host.Execute("click ButtonNext");
            screen = Screen(host);
            Assert.DoesNotContain("SelectLanguageText: Language / 语言", screen);
            Assert.Contains("[ButtonNewGame]", screen);
            // Next leads to the title, initializes the store, and shows both the start tips and
            // the play-time warning on the same screen.
            Assert.True(SingletonBehaviour<IAPManager>.Instance.IsInitialized());
            Assert.Contains("StartTipsText: Choose a class and one of its abilities, then press Go.", screen);
            Assert.Contains("WarningText: Please take a break after every hour of play.", screen);

            PlayerPrefs.Reload();
            // After the reload, a new bare host skips the language form because the hide flag
            // written above persists.
            Assert.DoesNotContain("SelectLanguageText: Language / 语言", Screen(StartHost(languageScreen: true)));
        }

        [Fact]
        public void ChosenLanguage_ShowsOnTheTitle_AndIsKeptForTheNextStart()
        {
            GameHost host = StartHost(languageScreen: true);
            host.Execute("click ButtonChinese");
            host.Execute("click ToggleHide");
            host.Execute("click ButtonNext");
            // Choosing Chinese changes the title's mode label; the reload and new host below show
            // that the language choice is stored, not only held by the running host.
            Assert.Contains("Buttonmode: 简单", Screen(host));

            PlayerPrefs.Reload();
            Assert.Contains("Buttonmode: 简单", Screen(StartHost(languageScreen: true)));
        }

        [Fact]
        public void NewGame_StoresTheChosenClassAndAbility_AndLoadsMain()
        {
            GameHost host = StartHost();
            host.Execute("click ButtonNewGame");
            List<string> screen = Screen(host);
            // Screen indices start at 0 while PlayerInfo.Class starts at 1. Here the Mage shown as
            // Class1 is saved as class 2, and its ability Class1Ability1 is saved with id 6.
            Assert.Contains("Class1: Mage", screen);
            // Go stays unclickable until an ability is chosen, then it is listed as clickable.
            Assert.Contains("[Go] (can't be clicked)", screen);

            host.Execute("click Class1Ability1");
            screen = Screen(host);
            Assert.Contains("Class1Ability1: > Armor Breaker", screen);
            Assert.Contains("Class1Chosen: Chosen", screen);
            Assert.Contains("[Go]", screen);
            host.Execute("click Go");
            host.Execute("wait 1.5");

            Assert.Equal("Main", SceneManager.GetActiveScene().name);
            Assert.Equal(2, Save.PlayerInfo.Class);
            Assert.Equal(6, Save.PlayerInfo.ActiveAbilities.Single().Id);
        }

        [Fact]
        public void NewGame_OverASave_AsksFirst()
        {
            // The save with class 3 exists before the host starts, so pressing Go first raises the
            // overwrite confirmation.
            Save.UpdatePlayerInfo(new ArchiveRoleData { Class = 3 });
            GameHost host = StartHost();
            host.Execute("click ButtonNewGame");
            host.Execute("click Class0Ability0");
            host.Execute("click Go");
            host.Execute("wait 0.5");
            Assert.Contains("ConfirmOverwriteText: Start a new game? The saved game will be lost.", Screen(host));
            // KeepSave leaves class 3 in place. A second Go asks again, and Overwrite stores
            // Class0 as class 1 and loads Main.
            host.Execute("click ButtonKeepSave");
            host.Execute("wait 1");
            Assert.Equal(3, Save.PlayerInfo.Class);

            host.Execute("click Go");
            host.Execute("wait 0.5");
            host.Execute("click ButtonOverwrite");
            host.Execute("wait 1");
            Assert.Equal("Main", SceneManager.GetActiveScene().name);
            Assert.Equal(1, Save.PlayerInfo.Class);
        }

        [Fact]
        public void Back_ReturnsToTheTitle()
        {
            GameHost host = StartHost();
            host.Execute("click ButtonNewGame");
            host.Execute("click Back");
            // The half-second wait lets the class form close before the title buttons are listed
            // again.
            host.Execute("wait 0.5");
            List<string> screen = Screen(host);
            Assert.DoesNotContain("Class0: Knight", screen);
            Assert.Contains("[ButtonNewGame]", screen);
        }

        [Fact]
        public void PaidRole_StaysLocked_ForThePurchaseAnswersUnpaid()
        {
            GameHost host = StartHost();
            host.Execute("click ButtonNewGame");
            List<string> screen = Screen(host);
            // Before login, the purchase-all button shows the localized login-failure tip and
            // Class2 is locked.
            Assert.Contains("BtnPurchaseAll: " + ScriptLocalization.UI_Purchase.LoginFailTips, screen);
            Assert.Contains("[Class2] (can't be clicked)", screen);

            host.Execute("click Back");
            host.Execute("wait 0.5");
            // After login the prices appear. Buying Class2 closes the cost panel, but the role
            // stays locked and Role1Enable stays false, so this purchase ends unpaid.
            host.Execute("click ButtonLogin");
            host.Execute("click ButtonNewGame");
            host.Execute("click BtnPurchaseAll");
            Assert.Contains("BtnPurchaseAll: Unlock all roles ($4.99)", Screen(host));
            host.Execute("click Class2Purchase");
            Assert.Contains("TextCost: $1.99", Screen(host));
            host.Execute("click ButtonBuy");

            screen = Screen(host);
            Assert.DoesNotContain("TextCost: $1.99", screen);
            Assert.Contains("[Class2] (can't be clicked)", screen);
            Assert.Contains("Class2LockText: Locked", screen);
            Assert.False(IAPManager.Role1Enable);
        }

        [Fact]
        public void BoughtRole_IsUnlocked_AndPurchaseAllHides()
        {
            // Role1Enable is static, so the finally block resets it to keep an unlocked role from
            // reaching other tests. While it is set, Class2 is clickable and no purchase-all line
            // is listed.
            IAPManager.Role1Enable = true;
            try
            {
                GameHost host = StartHost();
                host.Execute("click ButtonNewGame");
                List<string> screen = Screen(host);
                Assert.Contains("[Class2]", screen);
                Assert.DoesNotContain(screen, l => l.StartsWith("BtnPurchaseAll"));
            }
            finally
            {
                IAPManager.Role1Enable = false;
            }
        }

        [Fact]
        public void Continue_AfterARestart_KeepsTheSave_AndLoadsMain()
        {
            // The first host starts a new game with Class0Ability2. The restarted host reads this
            // back as class 1 with ability id 3, and Continue then loads Main without any wait.
            PlayNewGame(StartHost(), "Class0Ability2");

            PlayerPrefs.Reload();
            GameHost host = StartHost();
            Assert.Contains("[ButtonContinue]", Screen(host));
            Assert.Equal(1, Save.PlayerInfo.Class);
            Assert.Equal(3, Save.PlayerInfo.ActiveAbilities.Single().Id);
            host.Execute("click ButtonContinue");
            Assert.Equal("Main", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void NewGame_ResetsTheRun_ButKeepsTheUnlocks()
        {
            // The unlock data is saved alone with SaveUnlockOnly. A player save is then made and
            // ResetToDefault clears it, so after the reload IfNewGame is true while hard level 2
            // and story item 5 remain.
            Save.Unlock.HardLevel = 2;
            Save.Unlock.AddStoryCollect(5);
            Save.SaveUnlockOnly();
            Save.UpdatePlayerInfo(new ArchiveRoleData { Class = 2 });
            Save.ResetToDefault();

            PlayerPrefs.Reload();
            FrameLoop.Reset();
            Assert.True(Save.IfNewGame());
            Assert.Equal(2, Save.LoadUnlock().HardLevel);
            Assert.True(Save.Unlock.StoryCollectExist(5));
        }

        [Fact]
        public void UnlockRecord_CountsEndlessLevelsOnlyInEndlessMode_AndEquipmentOnce()
        {
            UnlockInfo unlock = Save.Unlock;
            // The first PlusLevelCount runs before Cmode becomes 2 and the second runs after it.
            // LevelCount therefore counts both calls (2), while the endless record counts only the
            // second (1).
            unlock.PlusLevelCount();
            unlock.Cmode = 2;
            unlock.PlusLevelCount();
            Assert.Equal(2, unlock.LevelCount);
            Assert.Equal(1, unlock.EndlessUpNewIns.LevelCount);
            Assert.True(Save.IfEndlessMode());
            // UnlockEquip returns true for a new id and false when the same id is unlocked again.
            Assert.True(unlock.UnlockEquip(1001));
            Assert.False(unlock.UnlockEquip(1001));
        }

        [Fact]
        public void OptionMenu_EscapeOnTheMap_OpensIt_AndTheNextClosesIt()
        {
            GameHost host = MapTests.NewRun();
            // On a fresh map run, Escape opens the options form and a second Escape closes it.
            host.Execute("key Escape");
            Assert.Contains("OptionMenuText: Options", Screen(host));
            host.Execute("key Escape");
            Assert.DoesNotContain("OptionMenuText: Options", Screen(host));
        }

        [Fact]
        public void PrintTransform_LogsTheWorldPosition()
        {
            var go = new GameObject("Printed");
            go.transform.position = new Vector3(1, 2, 3);
            // Print is non-public, so it is called through Call. The log formats the Vector3 with
            // one decimal place.
            List<string> logs = Logs(() => Call(go.AddComponent<PrintTransform>(), "Print"));
            Assert.Contains("Position:(1.0, 2.0, 3.0)", logs);
        }

        [Fact]
        public void TransformStore_KeepsTheStartPositionAndRotation()
        {
            var go = new GameObject("Stored");
            go.transform.position = new Vector3(1, 2, 3);
            go.transform.rotation = Quaternion.Euler(0, 90, 0);
            var store = go.AddComponent<TransformStore>();
            // One frame lets the component record its start values. Moving the object afterwards
            // must not change the stored OriginalPos.
            Frames(1);
            go.transform.position = Vector3.zero;
            Assert.Equal(new Vector3(1, 2, 3), store.OriginalPos);
            // The rotation's y is compared to three decimal places to allow for float rounding of
            // the 90 degrees.
            Assert.Equal(90f, store.OriginalRotation.y, 3);
        }

        [Fact]
        public void TransformStore_LocalizationCheck_ReportsTermsWhosePlaceholdersDiffer()
        {
            var store = new GameObject("Checker").AddComponent<TransformStore>();
            // First the check runs on the real localization terms and must log nothing containing
            // "Error".
            Assert.DoesNotContain(Logs(() => Call(store, "TestLocalization")), l => l.Contains("Error"));

            // _terms is a private static field, read here by reflection so the test can add a term
            // whose two translations use different placeholders, {0} and {1}. The expected error
            // log names that term.
            var terms = (Dictionary<string, string[]>)typeof(LocalizationManager)
                .GetField("_terms", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            terms["Test/Mismatch"] = new[] { "Hit for {0}", "造成{1}伤害" };
            try
            {
                List<string> logs = Logs(() => Call(store, "TestLocalization"));
                Assert.Equal(new[] { "Term Test/Mismatch Parma Error" }, logs.Where(l => l.Contains("Error")));
            }
            finally
            {
                // The table is static and shared, so the added term is removed even when the
                // assertion fails.
                terms.Remove("Test/Mismatch");
            }
        }

        /// <summary>
        /// Only non-public instance methods are searched, and they are invoked with no arguments.
        /// If the name is not found, GetMethod returns null and the Invoke call throws.
        /// </summary>
        private static void Call(object target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);

        /// <summary>
        /// Collects only the message text of each log raised while the action runs. The handler is
        /// detached in finally so that a throwing action does not leave it attached for later
        /// tests.
        /// </summary>
        private static List<string> Logs(Action action)
        {
            var logs = new List<string>();
            Application.LogCallback record = (text, stack, type) => logs.Add(text);
            Application.logMessageReceived += record;
            try
            {
                action();
            }
            finally
            {
                Application.logMessageReceived -= record;
            }
            return logs;
        }
    }
}
