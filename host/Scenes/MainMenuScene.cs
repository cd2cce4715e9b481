/*
 * The main-menu scene, as the scene file holds it: the managers, and under the canvas the title's
 * background, the forms (inactive until MainMenuUIFormManager opens them) with the children the
 * code looks up by name, their serialized fields, and buttons wired to the handlers the inspector
 * wires (some with a click sound). The settings form's sliders and toggles set the AudioManager's
 * volumes and mutes. Three classes: the first two free, the third the paid role 1.
 */
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Audio;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Localization;
using RensaNix.CatRun.MainMenu;
using RensaNix.CatRun.Map;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using static RensaNix.CatRun.Host.SceneParts;

namespace RensaNix.CatRun.Host
{
    public static class MainMenuScene
    {
        /// <summary>The role of each class on the class choice screen: 0 free, 1 to 3 paid.</summary>
        private static readonly int[] ClassRoles = { 0, 0, 1 };

        private const int AbilityButtonCount = 4;

        /// <summary>
        /// Builds the whole menu hierarchy in one pass: the managers first, then the canvas, then
        /// every form. Only at the end does it hand the form list to MainMenuUIFormManager through
        /// its serialized "_uiForms" field, so the manager receives forms that are already built
        /// and wired.
        /// </summary>
        public static void Build()
        {
            var managers = new GameObject("GameManager");
            // The AudioManager is kept in a local so the settings sliders and toggles built below
            // can call this instance directly when they fire.
            AudioManager audio = managers.AddComponent<AudioManager>();
            managers.AddComponent<CoroutineTaskManager>();
            managers.AddComponent<DataManager>();
            managers.AddComponent<AbilityManager>();
            // Set writes true into MainMenuManager's serialized "_shouldShowWarning" field, as a
            // value set in the inspector would.
            Set(managers.AddComponent<MainMenuManager>(), "_shouldShowWarning", true);
            MainMenuUIFormManager formManager = managers.AddComponent<MainMenuUIFormManager>();

            var canvas = new GameObject("Canvas");
            // The SwitchPage animator is shared: the main menu form and the class choice form both
            // receive this same instance.
            Animator switchPage = Child(canvas, "SwitchPage").AddComponent<Animator>();
            GameObject background = Child(canvas, "Background");
            background.AddComponent<Animator>();
            Text(background, "Title", "Cat Run");

            // The collection initializer runs its entries in order, so MainMenuForm assigns
            // mainPanel before ChooseClassForm reads it. Moving ChooseClassForm above it would
            // read the out variable before C# counts it as assigned.
            var forms = new List<MainMenuUIForm>
            {
                MainMenuForm(canvas, background, switchPage, out Animator mainPanel),
                SelectLanguageForm(canvas),
                ChooseClassForm(canvas, switchPage, mainPanel),
                ConfirmOverwriteForm(canvas),
                Form<UIFormWaitLogin>(canvas, MainMenuConsts.UIFormName.WaitLogin, "Signing in to the store..."),
                PlainForm(canvas, MainMenuConsts.UIFormName.SelectArchive, "Archives"),
                SettingsForm(canvas, audio),
                GameModeForm(canvas),
                PlainForm(canvas, MainMenuConsts.UIFormName.Statistics, "Statistics"),
                PlainForm(canvas, MainMenuConsts.UIFormName.StartTips, "Choose a class and one of its abilities, then press Go."),
                PlainForm(canvas, MainMenuConsts.UIFormName.Warning, "Please take a break after every hour of play."),
                PlainForm(canvas, MainMenuConsts.UIFormName.Loading, "Loading...", closable: false)
            };
            // The confirm purchase form is nested inside the class choice form and is not in this
            // list, so it does not reach the form manager through "_uiForms".
            Set(formManager, "_uiForms", forms);
        }

        private static UIFormMainMenu MainMenuForm(GameObject canvas, GameObject background, Animator switchPage, out Animator mainPanel)
        {
            // Passing false creates the form's object inactive, so the form stays hidden until it
            // is activated.
            GameObject go = Child(canvas, MainMenuConsts.UIFormName.MainMenu, false);
            Animator animator = go.AddComponent<Animator>();
            var form = go.AddComponent<UIFormMainMenu>();
            Child(go, "Logo").AddComponent<Image>();
            GameObject panel = Child(go, "MainPanel");
            // The main panel's animator leaves through the out parameter for ChooseClassForm and
            // is also stored in this form's "_animatorMainPanel".
            mainPanel = panel.AddComponent<Animator>();
            Button(panel, "ButtonNewGame", "New Game", form.StartNewGame);
            Button(panel, "ButtonContinue", "Continue", form.ContinueGame);
            Button(panel, "ButtonSelectArchive", "Archives", form.OpenSelectArchiveUI);
            // The mode button keeps the name "Buttonmode" and an empty label; it calls
            // ShowGameMode.
            Button(panel, "Buttonmode", "", form.ShowGameMode);
            Button(panel, "ButtonStatistics", "Statistics", form.ShowStatistics);
            Button(panel, "ButtonStartTips", "Tips", form.ShowStartTips);
            Button(panel, "ButtonLogin", "Store", form.StartLogin);
            // Among these nine buttons only Settings gets the "Click" sound; the others are wired
            // with their handler alone.
            Sound(Button(panel, "ButtonSettings", "Settings", form.OpenSettingsUI), "Click");
            Button(panel, "ButtonQuit", "Quit", form.QuitGame);
            // "_externalUIRoot" is the canvas background made in Build, not a child of this form.
            Set(form, "_externalUIRoot", background);
            Set(form, "_textVersion", Text(go, "TextVersion"));
            Set(form, "_textUserName", Text(go, "TextUserName"));
            // Block adds an inactive black Image child named "Block", and that Image goes into
            // "_imageBlock".
            Set(form, "_imageBlock", Block(go));
            Set(form, "_animator", animator);
            Set(form, "_animatorSwitchPage", switchPage);
            Set(form, "_animatorMainPanel", mainPanel);
            return form;
        }

        private static UIFormSelectLanguage SelectLanguageForm(GameObject canvas)
        {
            GameObject go = Child(canvas, MainMenuConsts.UIFormName.SelectLanguage, false);
            var form = go.AddComponent<UIFormSelectLanguage>();
            Text(go, "SelectLanguageText", "Language / 语言");
            // The last argument, "English" or "Chinese", is stored in the button's "_language"
            // field; the visible label can differ, as "中文" does.
            LanguageButton(go, "ButtonEnglish", "English", "English");
            LanguageButton(go, "ButtonChinese", "中文", "Chinese");
            GameObject toggle = Child(go, "ToggleHide");
            toggle.AddComponent<TextMeshProUGUI>().text = "Don't show this again";
            // The toggle object carries both the TextMeshProUGUI caption and the Toggle; only the
            // Toggle goes into "_toggleHide".
            Set(form, "_toggleHide", toggle.AddComponent<Toggle>());
            Button(go, "ButtonNext", "OK", form.GoNext);
            return form;
        }

        private static void LanguageButton(GameObject parent, string name, string label, string language)
        {
            // The button is made without a handler; its click listener is added below, once the
            // LanguageButton component exists to supply Select.
            Button button = Button(parent, name, label);
            var languageButton = button.gameObject.AddComponent<LanguageButton>();
            Set(languageButton, "_language", language);
            button.onClick.AddListener(languageButton.Select);
        }

        private static UIFormChooseClass ChooseClassForm(GameObject canvas, Animator switchPage, Animator mainPanel)
        {
            GameObject go = Child(canvas, MainMenuConsts.UIFormName.ChooseClass, false);
            Animator animator = go.AddComponent<Animator>();
            var form = go.AddComponent<UIFormChooseClass>();
            GameObject classRoot = Child(go, "ClassRoot");
            GameObject classButtons = Child(classRoot, "Class");
            var widgets = new List<UIInteractChooseClass>();
            // One class button and one widget are made for each entry of ClassRoles, three here.
            // The buttons Class0 to Class2 go under "Class", and their widgets go under
            // "ClassRoot".
            for (int i = 0; i < ClassRoles.Length; i++)
            {
                widgets.Add(ClassWidget(form, classRoot, Button(classButtons, "Class" + i, ""), i));
            }
            // Back, Go and the purchase-all button get no listeners in this method.
            Button(go, "Back", "Back");
            Button(go, "Go", "Go");
            Button(Child(go, "PurchaseAll_f"), "BtnPurchaseAll", "");
            // The confirm purchase form is an inactive child of the class choice form, not a
            // sibling under the canvas. The class form reaches it through
            // "_uiFormConfirmPurchase", and it points back to the class form through its own
            // "_uiFormChooseClass".
            GameObject confirmPurchase = Child(go, MainMenuConsts.UIFormName.ConfirmPurchase, false);
            var confirm = confirmPurchase.AddComponent<UIFormConfirmPurchase>();
            Set(confirm, "_uiFormChooseClass", form);
            Set(confirm, "_textCost", Text(confirmPurchase, "TextCost"));
            Button(confirmPurchase, "ButtonBuy", "Buy", confirm.Purchase);
            Button(confirmPurchase, "ButtonNotBuy", "Cancel", () => confirm.Hide());
            Set(form, "_switchPageAnimator", switchPage);
            // "_uiAnimator" receives the main panel's animator created by MainMenuForm.
            Set(form, "_uiAnimator", mainPanel);
            Set(form, "_uiInteractChooses", widgets);
            Set(form, "_animator", animator);
            // Only the GameObject of the AbilityTips text is stored, not the text component.
            Set(form, "_abilityTips", Text(go, "AbilityTips").gameObject);
            Set(form, "_imageBlock", Block(go));
            Set(form, "_uiFormConfirmPurchase", confirm);
            return form;
        }

        /// <summary>A class's widget: its name on its class button, its abilities, highlight and lock.</summary>
        private static UIInteractChooseClass ClassWidget(UIFormChooseClass form, GameObject classRoot, Button classButton, int index)
        {
            // Every name in the widget comes from this prefix. For index 2 the objects are
            // Class2Info, Class2Ability0 to Class2Ability3, Class2Lock, Class2LockText,
            // Class2AbilityDesc, Class2Chosen and Class2Purchase.
            string prefix = "Class" + index;
            GameObject info = Child(classRoot, prefix + "Info");
            var widget = info.AddComponent<UIInteractChooseClass>();
            var abilities = new List<Button>();
            for (int i = 0; i < AbilityButtonCount; i++)
            {
                abilities.Add(Button(info, prefix + "Ability" + i, ""));
            }
            // The lock object holds both the "Locked" text and the Buy button, so deactivating the
            // lock also hides the purchase button.
            GameObject locked = Child(info, prefix + "Lock");
            Text(locked, prefix + "LockText", "Locked");
            Set(widget, "_uiFormChooseClass", form);
            Set(widget, "_classIndex", index);
            // The role comes from ClassRoles at the same index: class 2 gets role 1, and classes 0
            // and 1 get role 0.
            Set(widget, "_roleIndex", ClassRoles[index]);
            Set(widget, "_buttonClass", classButton);
            // The name text is read from the class button's own GameObject with GetComponent, not
            // from one of its children.
            Set(widget, "_textName", classButton.GetComponent<TextMeshProUGUI>());
            Set(widget, "_buttonAbilities", abilities);
            Set(widget, "_textAbilityDesc", Text(info, prefix + "AbilityDesc"));
            // The highlight is the GameObject of the "Chosen" text, not the text component.
            Set(widget, "_highlight", Text(info, prefix + "Chosen", "Chosen").gameObject);
            Set(widget, "_lock", locked);
            Set(widget, "_buttonPurchase", Button(locked, prefix + "Purchase", "Buy"));
            return widget;
        }

        private static UIFormConfirmOverwrite ConfirmOverwriteForm(GameObject canvas)
        {
            var form = Form<UIFormConfirmOverwrite>(canvas, MainMenuConsts.UIFormName.ConfirmOverwrite,
                "Start a new game? The saved game will be lost.");
            Button(form.gameObject, "ButtonOverwrite", "Yes", form.Confirm);
            Button(form.gameObject, "ButtonKeepSave", "No", form.Cancel);
            return form;
        }

        /// <summary>The mode choice: each button passes its Mode value, as the inspector wires an int.</summary>
        private static UIFormGameMode GameModeForm(GameObject canvas)
        {
            var form = Form<UIFormGameMode>(canvas, MainMenuConsts.UIFormName.GameMode, "Game mode");
            // ChooseMode takes an int, so each lambda casts its Mode value; the Easy button passes
            // Mode.Simple.
            Button(form.gameObject, "ModeEasy", "Easy", () => form.ChooseMode((int)Mode.Simple));
            Button(form.gameObject, "ModeHard", "Hard", () => form.ChooseMode((int)Mode.Hard));
            Button(form.gameObject, "ModeEndless", "Endless", () => form.ChooseMode((int)Mode.Endless));
            Button(form.gameObject, "CloseGameMode", "Close", form.Close);
            return form;
        }

        /// <summary>The settings: the volumes' sliders and the mutes' toggles, wired to the AudioManager as the inspector wires them.</summary>
        private static UIFormPlain SettingsForm(GameObject canvas, AudioManager audio)
        {
            // Because it is built as a plain form, the settings form also gets "_formName" and a
            // Close button with the click sound before the audio controls are added.
            UIFormPlain form = PlainForm(canvas, MainMenuConsts.UIFormName.Settings, "Settings");
            GameObject go = form.gameObject;
            // ShowAudioSettings shares the form's object, so its OnEnable runs each time this form
            // is activated and fills the controls from the saved values.
            var show = go.AddComponent<ShowAudioSettings>();
            // Each slider writes its float straight into the matching AudioManager property. The
            // same slider is also kept on ShowAudioSettings so it can be set back from the saved
            // values.
            show.Master = Slider(go, "SliderMaster", v => audio.MasterVolume = v);
            show.Music = Slider(go, "SliderMusic", v => audio.MusicVolume = v);
            show.Effects = Slider(go, "SliderEffects", v => audio.EffectsVolume = v);
            show.MuteMusic = Child(go, "ToggleMuteMusic").AddComponent<Toggle>();
            // The toggle's bool is passed straight to AudioManager.MuteMusic as a method group.
            show.MuteMusic.onValueChanged.AddListener(audio.MuteMusic);
            show.MuteEffects = Child(go, "ToggleMuteEffects").AddComponent<Toggle>();
            show.MuteEffects.onValueChanged.AddListener(audio.MuteEffects);
            return form;
        }

        private static Slider Slider(GameObject parent, string name, UnityAction<float> onValueChanged)
        {
            // The slider goes on a new named child, and the callback is registered before the
            // slider is returned for the caller to store.
            Slider slider = Child(parent, name).AddComponent<Slider>();
            slider.onValueChanged.AddListener(onValueChanged);
            return slider;
        }

        private static UIFormPlain PlainForm(GameObject canvas, string name, string text, bool closable = true)
        {
            var form = Form<UIFormPlain>(canvas, name, text);
            // "_formName" gets the same string that names the form's object.
            Set(form, "_formName", name);
            // Only the Loading form passes closable as false, so it alone gets no Close button.
            if (closable)
            {
                // The close button is named "Close" followed by the form name. It calls the form's
                // Close and plays the "Click" sound.
                Sound(Button(form.gameObject, "Close" + name, "Close", form.Close), "Click");
            }
            return form;
        }

        /// <summary>The full-screen cover a form fades; hidden until the form shows it.</summary>
        private static Image Block(GameObject form)
        {
            // Child with false creates the cover inactive; its colour is then set to black.
            Image block = Child(form, "Block", false).AddComponent<Image>();
            block.color = Color.black;
            return block;
        }
    }

    /// <summary>
    /// The settings form's script: on each opening its sliders and toggles show the saved volumes
    /// and the mutes.
    /// </summary>
    public class ShowAudioSettings : MonoBehaviour
    {
        /// <summary>
        /// These fields are public because SettingsForm assigns all five right after adding the
        /// component, instead of going through Set.
        /// </summary>
        public Slider Master;
        public Slider Music;
        public Slider Effects;
        public Toggle MuteMusic;
        public Toggle MuteEffects;

        /// <summary>
        /// Assigning Slider.value or Toggle.isOn raises onValueChanged when the value differs. Each
        /// write here therefore also runs the listener from SettingsForm and sends the same value
        /// back to the AudioManager.
        /// </summary>
        private void OnEnable()
        {
            // The manager is fetched through GameManagerEntry here, not from the instance
            // SettingsForm captured.
            var audio = GameManagerEntry.GetManager<AudioManager>();
            Master.value = audio.MasterVolume;
            Music.value = audio.MusicVolume;
            Effects.value = audio.EffectsVolume;
            // The mute toggles read MasterAudio's own flags, playlists for music and the mixer for
            // effects, rather than AudioManager properties.
            MuteMusic.isOn = MasterAudio.PlaylistsMuted;
            MuteEffects.isOn = MasterAudio.MixerMuted;
        }
    }
}
