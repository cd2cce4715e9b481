/*
 * The "Main" scene: the run on the map, as the scene file holds it. The managers, the map's
 * figure and its curses (their settings as the inspector holds them), the bar with its tips and
 * Go, the tabs, the equipment bar and the pack, and the windows over the map with the children
 * they look up by path (each closed; those that must wake first stay open until their Start has
 * run, then HideAtStart closes them). Then the option menu and the battle.
 */
using System.Collections.Generic;
using DigitalRubyShared;
using I2.Loc;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Audio;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.GameFramework.Christina;
using RensaNix.CatRun.Map;
using RensaNix.CatRun.Procedure.Main;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static RensaNix.CatRun.Host.SceneParts;

namespace RensaNix.CatRun.Host
{
    public static class MainScene
    {
        /// <summary>
        /// These cell counts are shared by the bars and windows below. The pack has PackCells plus
        /// BattleCells, 4 + 3 = 7 cells. The equip bar and each record's equip row have EquipCells
        /// plus PassiveCells, 3 + 2 = 5 cells.
        /// </summary>
        public const int PackCells = 4;
        public const int BattleCells = 3;
        public const int EquipCells = 3;
        public const int PassiveCells = 2;

        /// <summary>The story groups of the collection's buttons (their terms end in "Group" and the number).</summary>
        public static readonly int[] StoryGroups = { 10, 11, 12, 13, 14 };

        /// <summary>
        /// Builds the run scene in one pass: the managers, then the GameDef with its curses and
        /// player figure, then the canvas windows in order. After that come the option menu and
        /// battle hierarchies, and last the HideAtStart object that is given the windows left open.
        /// </summary>
        public static void Build()
        {
            var managers = new GameObject("GameManager");
            managers.AddComponent<AudioManager>();
            managers.AddComponent<DataManager>();
            managers.AddComponent<AbilityManager>();
            managers.AddComponent<ChristinaManager>();
            managers.AddComponent<BoardManager>();
            // EventManager is kept in a local so it can receive the continuing-event markers that
            // MovingBar returns.
            EventManager eventManager = managers.AddComponent<EventManager>();
            managers.AddComponent<MainProcedureManager>();
            managers.AddComponent<ControlDayTime>();
            managers.AddComponent<ControlUI3DCamera>();
            managers.AddComponent<TabUIManager>();

            // GameDef sits on its own root object. The Curse component is a child of it, and the
            // player figure is a separate root.
            GameDef gameDef = new GameObject("GameDef").AddComponent<GameDef>();
            gameDef.CurseIns = Curses(gameDef.gameObject);
            gameDef.PlayerUI = PlayerFigure();

            var canvasObject = new GameObject("Canvas");
            canvasObject.transform.position = new Vector3(960, 540, 0);
            var canvas = canvasObject.AddComponent<Canvas>();
            eventManager.ContinueMarkers = MovingBar(canvasObject);
            // These four windows are built active and collected for HideAtStart. The windows made
            // with Window keep only their panel inactive instead.
            var hidden = new List<GameObject>
            {
                DeadInfo(canvasObject), PassInfoWindow(canvasObject), Faith(canvasObject), StoryCollect(canvasObject)
            };
            Tabs(canvasObject);
            EquipBar(canvasObject);
            Pack(canvasObject);
            Dialog<DialogUIManager>(canvasObject, "DialogUI");
            Dialog<MainEventUIManager>(canvasObject, "MainEventUI");
            ShowItem(canvasObject);
            BuildUp(canvasObject);
            Shop(canvasObject);
            // RoleInfo returns only its three equip slots, not the passive ones.
            List<GameObject> equipSlots = RoleInfo(canvasObject);
            ItemTipUIManager itemTip = ItemTip(canvasObject, canvas);
            // Each equip slot gets a PointerExit entry that hides the item tip. It joins the
            // PointerEnter entry that RoleInfo already put on the same EventTrigger.
            equipSlots.ForEach(slot => Trigger(slot, EventTriggerType.PointerExit, itemTip.HideToolTip));
            Loading(canvasObject);
            CurseSelect(canvasObject);

            // The option menu and battle hierarchies are built into this same scene, after the
            // canvas.
            OptionMenuScene.Build();
            BattleScene.Build();
            // HideAtStart receives the list of four windows built above.
            new GameObject("HideAtStart").AddComponent<HideAtStart>().Windows = hidden;
        }

        // ---------------------------------------------------------------- run

        private static Curse Curses(GameObject gameDef)
        {
            // The Curse component sits on a child named "Curse" under the GameDef object.
            Curse curse = Child(gameDef, "Curse").AddComponent<Curse>();
            // Parameters of curses 0..17 (see CurseSingle): the last one is what the tip shows.
            int[][] parameters =
            {
                new[] { 1 }, new[] { 1 }, new[] { 1 }, new[] { 50 }, new[] { 2 }, new[] { 30 }, new int[0], new[] { 20 },
                new[] { 50 }, new[] { 50 }, new int[0], new int[0], new int[0], new int[0], new[] { 50 }, new[] { 50 },
                new[] { 1 }, new int[0]
            };
            // Curse ids in this set get IsMulti true; every other id gets false.
            var multi = new HashSet<int> { 0, 2, 4, 15, 16 };
            // The loop index is the curse id, so Curses ends up with 18 entries in id order. For
            // example, id 4 gets Params {2} with IsMulti true, and id 6 gets an empty array with
            // IsMulti false.
            for (int id = 0; id < parameters.Length; id++)
            {
                curse.Curses.Add(new CurseSingle { Params = parameters[id], IsMulti = multi.Contains(id) });
            }
            // Hard mode has four levels, the first with no curse ids. Endless mode has three,
            // equal to hard levels 1 to 3, so EndlessRestrict[0] holds the same ids as
            // HardRestrict[1]. Across the hard levels each id from 0 to 17 appears exactly once.
            curse.HardRestrict = Restrict(new int[0], new[] { 1, 2, 4, 6, 8, 15 }, new[] { 0, 3, 5, 7, 9, 16 }, new[] { 10, 11, 12, 13, 14, 17 });
            curse.EndlessRestrict = Restrict(new[] { 1, 2, 4, 6, 8, 15 }, new[] { 0, 3, 5, 7, 9, 16 }, new[] { 10, 11, 12, 13, 14, 17 });
            return curse;
        }

        /// <summary>
        /// Each argument array becomes one AnArray, in argument order, with its ids copied into a
        /// new List.
        /// </summary>
        private static List<AnArray> Restrict(params int[][] levels)
        {
            var list = new List<AnArray>();
            foreach (int[] ids in levels) list.Add(new AnArray { CursesIds = new List<int>(ids) });
            return list;
        }

        private static PlayerUI PlayerFigure()
        {
            // The figure is its own root object, not under the canvas. Its "SelectUIGolden" child
            // starts inactive with a text and Yes and No buttons, and PlayerUI is added only after
            // those children exist.
            var figure = new GameObject("Player");
            figure.AddComponent<Animator>();
            GameObject select = Child(figure, "SelectUIGolden", false);
            Text(select, "Text");
            Button(select, "Yes", "Yes");
            Button(select, "No", "No");
            return figure.AddComponent<PlayerUI>();
        }

        /// <summary>The bar over the map; returns the continuing events' markers.</summary>
        private static List<GameObject> MovingBar(GameObject canvas)
        {
            GameObject bar = Child(canvas, "Moving");
            // Hp, Starve, Level and Round are plain text children with no tip.
            foreach (string name in new[] { "Hp", "Starve", "Level", "Round" }) Text(bar, name);
            GameObject money = Text(bar, "Money").gameObject;
            // Money gets the same long-press recognizer and MovingUITip as the three image tips
            // below.
            Recognizer<LongPressGestureRecognizerComponentScript>(money);
            money.AddComponent<MovingUITip>();
            foreach (string name in new[] { "Rewards", "Curses", "BarImage" })
            {
                GameObject tip = Child(bar, name);
                tip.AddComponent<Image>();
                Recognizer<LongPressGestureRecognizerComponentScript>(tip);
                tip.AddComponent<MovingUITip>();
            }
            // Go gets only the "Click" sound here, with no listener.
            Sound(Button(bar, "Go", "Go"), "Click");
            var markers = new List<GameObject>();
            // This makes three markers, EventContinue0 to EventContinue2. Each starts inactive,
            // carries a long-press recognizer and an EventContinueTip, and is returned in index
            // order.
            for (int i = 0; i < 3; i++)
            {
                GameObject marker = Child(bar, "EventContinue" + i, false);
                marker.AddComponent<Image>();
                Recognizer<LongPressGestureRecognizerComponentScript>(marker);
                marker.AddComponent<EventContinueTip>();
                markers.Add(marker);
            }
            // MovingUIManager is added only after all of the bar's children exist.
            bar.AddComponent<MovingUIManager>();
            return markers;
        }

        private static void Tabs(GameObject canvas)
        {
            GameObject tabs = Child(canvas, "Tabs");
            // Each tab fetches its manager at click time through GameManagerEntry, so the window
            // managers only need to exist by the first click. The Stories tab calls
            // SetWindowActive, while the story window's own Close button calls SetWindowNative.
            Button(tabs, "TabRole", "Role", () => Manager<RoleInfoUIManager>().Toggle());
            Button(tabs, "TabStory", "Stories", () => Manager<StoryCollectUIManager>().SetWindowActive());
            Button(tabs, "TabPass", "Records", () => Manager<PassInfoUIManager>().TogglePassInfoUI());
            Button(tabs, "TabFaith", "Faith", () => Manager<FaithUIManager>().Toggle());
        }

        private static void EquipBar(GameObject canvas)
        {
            GameObject bar = Child(canvas, "EquipBar");
            var cells = new List<DragItem>();
            for (int i = 0; i < EquipCells + PassiveCells; i++)
            {
                // Equip bar cells pass false, so they get a Sell button but no Drop button.
                DragItem cell = Cell(bar, "Equip" + i, false);
                // Cells 0 to 2 are equipment. Equip3 and Equip4, where i reaches EquipCells, are
                // flagged passive.
                cell.IsPassive = i >= EquipCells;
                cells.Add(cell);
            }
            bar.AddComponent<EquipBarUIManager>().DragItems = cells;
        }

        private static void Pack(GameObject canvas)
        {
            GameObject pack = Child(canvas, "PackList");
            var cells = new List<DragItem>();
            // AllDrags lists the pack cells first, Pack0 to Pack3, then the battle cells. All
            // seven get a Drop button.
            for (int i = 0; i < PackCells; i++) cells.Add(Cell(pack, "Pack" + i, true));
            for (int i = 0; i < BattleCells; i++)
            {
                DragItem cell = Cell(pack, "BattlePack" + i, true);
                // Only the BattlePack cells are flagged IsBattle.
                cell.IsBattle = true;
                cells.Add(cell);
            }
            pack.AddComponent<PackListUIManager>().AllDrags = cells;
        }

        private static DragItem Cell(GameObject parent, string name, bool droppable)
        {
            // Every cell gets an Image, a "Name" text and a Sell button. DragItem is added last,
            // after those children exist.
            GameObject cell = Child(parent, name);
            cell.AddComponent<Image>();
            Text(cell, "Name");
            Button(cell, "Sell", "Sell");
            if (droppable) Button(cell, "Drop", "Drop");
            return cell.AddComponent<DragItem>();
        }

        // ---------------------------------------------------------------- windows with a closed panel

        private static GameObject Window(GameObject canvas, string name, out GameObject panel)
        {
            // The window object stays active, and only its "Panel" child is created inactive.
            GameObject window = Child(canvas, name);
            panel = Child(window, "Panel", false);
            return window;
        }

        private static void Dialog<T>(GameObject canvas, string name) where T : Component
        {
            GameObject window = Window(canvas, name, out GameObject panel);
            Text(panel, "Text");
            Button(panel, "Next", "Next");
            // The manager component T goes on the active window, not the inactive panel.
            window.AddComponent<T>();
        }

        private static void ShowItem(GameObject canvas)
        {
            GameObject window = Window(canvas, "ShowItemUI", out GameObject panel);
            foreach (string name in new[] { "Title", "Coins", "Items" }) Text(panel, name);
            Button(panel, "Take", "Take");
            // AutoPlayAudio goes on the inactive panel rather than the window, set to "Reward"
            // with a 0.3 Delay.
            AutoPlayAudio reward = panel.AddComponent<AutoPlayAudio>();
            reward.AudioFullName = "Reward";
            reward.Delay = 0.3f;
            window.AddComponent<ShowItemUIManager>();
        }

        private static void BuildUp(GameObject canvas)
        {
            GameObject window = Window(canvas, "BuildUpUI", out GameObject panel);
            Text(panel, "Info");
            // The labels are built from BuildUpUIManager's HpUp and AttackUp, so they change with
            // those values.
            Button(panel, "BuyHp", "HP +" + BuildUpUIManager.HpUp);
            Button(panel, "BuyAttack", "Attack +" + BuildUpUIManager.AttackUp);
            Button(panel, "Exit", "Go on");
            window.AddComponent<BuildUpUIManager>();
        }

        private static void Shop(GameObject canvas)
        {
            GameObject window = Window(canvas, "ShopUI", out GameObject panel);
            // The grids get 2 equipment cells, 1 prop cell, 3 rune cells and 1 reward cell.
            ShopGrid(panel, "EquipGridContainer", 2);
            ShopGrid(panel, "PropGridContainer", 1);
            ShopGrid(panel, "RuneGridContainer", 3);
            ShopGrid(panel, "RewardContainer", 1);
            Button(panel, "Close", "Leave");
            ShopUIManager shop = window.AddComponent<ShopUIManager>();
            // Each id list has as many entries as its grid has cells: 2 equipment ids, 1 prop id
            // and 3 rune ids.
            shop.EquipIds = new List<int> { 1001, 1003 };
            shop.PropIds = new List<int> { 11 };
            shop.RuneIds = new List<int> { 3502, 3601, 3602 };
        }

        /// <summary>A grid of cells "ShopCell<i>": ShopUITip reads the cell's number from the ninth letter.</summary>
        private static void ShopGrid(GameObject panel, string name, int count)
        {
            GameObject grid = Child(panel, name);
            for (int i = 0; i < count; i++)
            {
                // "ShopCell" has eight letters, so the ninth is the first digit of i. With at most
                // three cells per grid here, each number is one digit, e.g. ShopCell2.
                GameObject cell = Child(grid, "ShopCell" + i);
                Text(cell, "Name");
                Text(cell, "Price");
                GameObject buy = Button(cell, "Buy", "Buy").gameObject;
                // The long-press recognizer and ShopUITip go on the Buy button, not on the cell.
                Recognizer<LongPressGestureRecognizerComponentScript>(buy);
                buy.AddComponent<ShopUITip>();
            }
        }

        private static List<GameObject> RoleInfo(GameObject canvas)
        {
            var equipSlots = new List<GameObject>();
            GameObject window = Window(canvas, "RoleInfoUI", out GameObject panel);
            Text(panel, "Stats");
            var lights = new List<GameObject>();
            var passiveLights = new List<GameObject>();
            var dropdowns = new List<Dropdown>();
            GameObject equips = Child(panel, "Equips");
            for (int i = 0; i < EquipCells; i++)
            {
                // Equip slots are named number first, "0Equip" to "2Equip", and their Light
                // children go into lights in index order.
                GameObject slot = Slot(equips, i + "Equip", lights);
                equipSlots.Add(slot);
                // RoleInfoUITip's OnPointerEnter is wired through an EventTrigger entry on the
                // same slot.
                Trigger(slot, EventTriggerType.PointerEnter, slot.AddComponent<RoleInfoUITip>().OnPointerEnter);
            }
            GameObject passives = Child(panel, "Passives");
            for (int i = 0; i < PassiveCells; i++)
            {
                GameObject slot = Slot(passives, i + "Passive", passiveLights);
                // Slot adds a Dropdown to every slot, but only the passive slots' dropdowns are
                // collected.
                dropdowns.Add(slot.GetComponent<Dropdown>());
                // Only the passive slots get a long-press recognizer; equip slots rely on the
                // pointer triggers.
                Recognizer<LongPressGestureRecognizerComponentScript>(slot);
                Trigger(slot, EventTriggerType.PointerEnter, slot.AddComponent<RoleInfoUITipP>().OnPointerEnter);
            }
            // The manager is added after all slots exist. Its lists hold the lights and dropdowns
            // in slot order.
            RoleInfoUIManager role = window.AddComponent<RoleInfoUIManager>();
            role.LightList = lights;
            role.LightPList = passiveLights;
            role.PassiveDropDowns = dropdowns;
            role.NullImage = new Sprite { name = "NullImage" };
            return equipSlots;
        }

        /// <summary>A slot of the role window, its name starting with its number.</summary>
        private static GameObject Slot(GameObject parent, string name, List<GameObject> lights)
        {
            GameObject slot = Child(parent, name);
            slot.AddComponent<Dropdown>();
            Child(slot, "CaptionImage").AddComponent<Image>();
            // Each Light child starts inactive and is appended to the list the caller passes,
            // equip or passive.
            lights.Add(Child(slot, "Light", false));
            return slot;
        }

        /// <summary>The pointer event on the object calls the method, as an EventTrigger wired in the inspector.</summary>
        private static void Trigger(GameObject go, EventTriggerType type, System.Action method)
        {
            // An existing EventTrigger is reused, so a second entry for another event lands in the
            // same component. The equip slots end up with both PointerEnter and PointerExit this
            // way.
            var entry = new EventTrigger.Entry { eventID = type };
            // The listener ignores the BaseEventData argument and calls the parameterless method.
            entry.callback.AddListener(_ => method());
            (go.GetComponent<EventTrigger>() ?? go.AddComponent<EventTrigger>()).triggers.Add(entry);
        }

        private static ItemTipUIManager ItemTip(GameObject canvas, Canvas canvasComponent)
        {
            // ItemTipUI stays active. Its ToolTip and EquipTip children start inactive, each with
            // Title and Body texts.
            GameObject tips = Child(canvas, "ItemTipUI");
            foreach (string name in new[] { "ToolTip", "EquipTip" })
            {
                GameObject tip = Child(tips, name, false);
                Text(tip, "Title");
                Text(tip, "Body");
            }
            ItemTipUIManager manager = tips.AddComponent<ItemTipUIManager>();
            // CanvasIns receives the Canvas component from Build, not the canvas GameObject.
            manager.CanvasIns = canvasComponent;
            return manager;
        }

        private static void Loading(GameObject canvas)
        {
            GameObject window = Window(canvas, "LoadingUI", out GameObject panel);
            Text(panel, "Text");
            window.AddComponent<LoadingUIManager>();
        }

        private static void CurseSelect(GameObject canvas)
        {
            GameObject window = Window(canvas, "CurseSelectUI", out GameObject panel);
            Text(panel, "Title");
            GameObject curses = Child(panel, "Curses");
            // Six curse buttons, Curse0 to Curse5, are made without listeners.
            for (int i = 0; i < 6; i++) Button(curses, "Curse" + i, "");
            window.AddComponent<CurseSelectUI>();
        }

        // ---------------------------------------------------------------- windows that start open

        private static GameObject DeadInfo(GameObject canvas)
        {
            // The image pool is a separate root object outside the canvas. Its EquipIcon template
            // starts inactive and becomes the SimpleObjectPool's prefab.
            GameObject pool = new GameObject("SimpleImagePool");
            GameObject prefabs = Child(pool, "Pool");
            GameObject icon = Child(prefabs, "EquipIcon", false);
            Child(icon, "Image").AddComponent<Image>();
            prefabs.AddComponent<SimpleObjectPool>().prefab = icon;

            // DeadInfoUI and its panel start active. Renaming any object on paths such as
            // Panel/Bg/Bg/Scroll View/Viewport/Content changes the path used to find it.
            GameObject window = Child(canvas, "DeadInfoUI");
            GameObject bg = Child(Child(window, "Panel"), "Bg");
            Text(Child(bg, "Info"), "OtherText");
            Child(Child(Child(Child(bg, "Bg"), "Scroll View"), "Viewport"), "Content");
            Button(bg, "Go", "Start over");
            Button(bg, "Hold", "Hold on");
            window.AddComponent<DeadInfoUIManager>();
            return window;
        }

        private static GameObject PassInfoWindow(GameObject canvas)
        {
            GameObject window = Child(canvas, "PassInfoUI");
            GameObject panel = Child(window, "Panel");
            Child(Child(Child(panel, "Scroll View"), "Viewport"), "Content");
            // The close button is a child named "Button" under a child named "Go".
            Button(Child(panel, "Go"), "Button", "Close");

            // The inactive Prefabs object holds the Item template that is handed to
            // PassInfoUIManager.Item.
            GameObject prefabs = Child(window, "Prefabs", false);
            GameObject item = Child(prefabs, "Item");
            GameObject content = Child(item, "BgContent");
            foreach (string name in new[] { "mode", "UserName", "Time", "Name", "Hp", "Armor", "Attack", "Crit" }) Text(content, name);
            Child(Child(content, "Ability"), "Icon").AddComponent<Image>();
            GameObject equips = Child(content, "Equip");
            // Five slots, Slot0 to Slot4, are made, matching the equip bar's cell count; each gets
            // a long-press recognizer and a PassInfoUITip.
            for (int i = 0; i < EquipCells + PassiveCells; i++)
            {
                GameObject slot = Child(equips, "Slot" + i);
                slot.AddComponent<Image>();
                Recognizer<LongPressGestureRecognizerComponentScript>(slot);
                slot.AddComponent<PassInfoUITip>();
            }
            PassInfoUIManager pass = window.AddComponent<PassInfoUIManager>();
            pass.Item = item;
            pass.NullImage = new Sprite { name = "NullImage" };
            return window;
        }

        private static GameObject Faith(GameObject canvas)
        {
            GameObject window = Child(canvas, "FaithUI");
            GameObject panel = Child(window, "Panel");
            Button(Child(panel, "Go"), "Button", "Go on");
            GameObject bg0 = Child(panel, "Bg0");
            foreach (string name in new[] { "LongestLevel", "NowLevel", "KillMonsterSum", "KillMonsterNow" })
            {
                // Each stat text is a child named "TextMeshPro Text" under its named holder.
                Text(Child(bg0, name), "TextMeshPro Text");
            }
            Text(Child(panel, "Bg1"), "KilledBoss");
            GameObject bg2 = Child(panel, "Bg2");
            string[] abilities = { "HP", "Attack", "Armor", "Crit" };
            for (int i = 0; i < abilities.Length; i++)
            {
                // FaithTip reads the ability from the third letter of its grandparent's name.
                GameObject row = Child(bg2, "Ab" + i);
                // Row Ab i holds Bg i, which holds AbIcon, so AbIcon's grandparent is the row. For
                // example, row Ab2 yields '2', the row whose button reads "Pray: Armor".
                GameObject bg = Child(row, "Bg" + i);
                GameObject abIcon = Child(bg, "AbIcon");
                Child(abIcon, "Image").AddComponent<Image>();
                Recognizer<LongPressGestureRecognizerComponentScript>(abIcon);
                abIcon.AddComponent<FaithTip>();
                Text(bg, "Level");
                Text(Child(row, "SuccessRatio"), "TextMeshPro Text");
                // FaithLight goes on the pray button B i, beside an empty "Light" child in the
                // same row.
                Button(row, "B" + i, "Pray: " + abilities[i]).gameObject.AddComponent<FaithLight>();
                Child(row, "Light");
            }
            // The OpenNextRound text sits directly on the window, outside the panel.
            Text(window, "OpenNextRound");
            window.AddComponent<FaithUIManager>();
            return window;
        }

        private static GameObject StoryCollect(GameObject canvas)
        {
            GameObject window = Child(canvas, "StoryCollectUI");
            Text(Child(Child(window, "Content"), "Mask"), "Text");
            GameObject panel = Child(window, "Panel");
            Text(Child(Child(panel, "Head"), "UnlockTip"), "Text");
            GameObject content = Child(Child(Child(panel, "Scroll View"), "Viewport"), "Content");
            foreach (int group in StoryGroups)
            {
                // Each story group gets one button. For example, group 10 gives object "Group10",
                // fallback label "Stories 10" and Localize term "UI/StoryCollect/Group10".
                GameObject button = Child(content, "Group" + group);
                button.AddComponent<Button>();
                TextMeshProUGUI label = Text(button, "Label", "Stories " + group);
                label.gameObject.AddComponent<Localize>().Term = "UI/StoryCollect/Group" + group;
            }
            StoryCollectUIManager story = window.AddComponent<StoryCollectUIManager>();
            // The Close button is added after the manager because its handler is the manager's
            // SetWindowNative.
            Button(panel, "Close", "Close", story.SetWindowNative);
            return window;
        }

        // ---------------------------------------------------------------- helpers

        private static T Manager<T>() where T : GameFramework.Base.GameManagerComponent =>
            GameFramework.Base.GameManagerEntry.GetManager<T>();
    }

    /// <summary>
    /// Closes the windows that have to wake and start open (the death, records, faith and story
    /// windows), once every Start of the scene has run; it is made last, so its Start runs last.
    /// </summary>
    public class HideAtStart : MonoBehaviour
    {
        /// <summary>
        /// The list starts empty, so Start does nothing if Windows is never assigned.
        /// </summary>
        public List<GameObject> Windows = new List<GameObject>();

        private void Start()
        {
            // Deactivates each listed window in list order.
            Windows.ForEach(w => w.SetActive(false));
        }
    }
}
