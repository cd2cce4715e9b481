/*
 * Builds a scrollable list of saved pass records for the current game mode, and the long-press
 * equipment tips for each row. SetWindowActive enters the "other" control state, stores an
 * optional callback, builds one row per record and shows the panel. SetWindowNative destroys the
 * rows, runs the callback once, leaves the "other" state and hides the panel. The player's idle,
 * death and cell-display events also call SetWindowNative. Each equipment slot's PassInfoUITip
 * reads the shared equipment list, plus a slot index that CreateItems writes into the slot's
 * GameObject name.
 */
using Coffee.UIExtensions;
using DG.Tweening;
using DigitalRubyShared;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Equip;
using RensaNix.CatRun.Data.Item;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.LoadSave;
using RensaNix.CatRun.Item;
using RensaNix.CatRun.Item.Equipment;
using RensaNix.CatRun.Skill;

namespace RensaNix.CatRun.Map
{
    public class PassInfoUIManager : GameManagerComponent
    {
        /// <summary>
        /// Callback given to SetWindowActive. SetWindowNative invokes it at most once and then
        /// clears it.
        /// </summary>
        protected EndAction _cb;
        private Button _go;


        private Transform _itemContainer;
        private DataManager dataM;
        private ControlDayTime controlM;


        public GameObject Item;

        public Sprite NullImage;

        public Vector3 TipEquipPos = new Vector3(0, 0, 0);

        private List<PassInfo> pass;

        protected override void Awake()
        {
            base.Awake();
            // Awake resolves the row container and the Go button by hierarchy path, so the button
            // closes the window before any Start runs.
            _itemContainer = transform.Find("Panel/Scroll View/Viewport/Content");
            _go = transform.Find("Panel/Go/Button").GetComponent<Button>();
            _go.onClick.AddListener(SetWindowNative);
        }

        private void Start()
        {
            dataM = GameManagerEntry.GetManager<DataManager>();
            controlM = GameManagerEntry.GetManager<ControlDayTime>();

            // The idle handler ignores its argument. All three player events close the panel
            // through the same path.
            GameDef.Get.Player.OnSendIdleEvtAction += (_) => { SetWindowNative(); };

            GameDef.Get.Player.OnDeadAction += SetWindowNative;
            GameDef.Get.Player.ShowCellAction += SetWindowNative;
        }


        public void CreateItems()
        {
            var mode = LoadSave.Instance.Unlock.Cmode;

            // Keeps only the records of the currently selected mode. The filtered list is rebuilt
            // each time the window opens.
            pass = LoadSave.Instance.Unlock.PassInfoList.Where(x => x.Mode == mode).ToList();

            // Sorts by HardLevel ascending and breaks ties by Time ascending, e.g.
            // (2,300),(1,500),(1,200) becomes (1,200),(1,500),(2,300).
            pass.Sort((t1, t2) => t1.HardLevel == t2.HardLevel ? t1.Time.CompareTo(t2.Time) :
                                                     t1.HardLevel.CompareTo(t2.HardLevel));

            for (var i = 0; i < pass.Count; i++)
            {
                var ins = Instantiate(Item, _itemContainer, false);
                var childIns = ins.transform.Find("BgContent");

                string metaStr = string.Empty;

                // Mode 0 uses the plain easy label and mode 1 appends the record's HardLevel to
                // the hard label. Any other mode leaves the label empty.
                if (mode == 0)
                {
                    metaStr = I2.Loc.ScriptLocalization.UI_Start_GameMode.Mode_Easy;
                }
                else if (mode == 1)
                {
                    metaStr = I2.Loc.ScriptLocalization.UI_Start_GameMode.Mode_Hard + pass[i].HardLevel;
                }

                childIns.Find("mode").GetComponent<TextMeshProUGUI>().text = metaStr;
                childIns.Find("UserName").GetComponent<TextMeshProUGUI>().text = pass[i].Username;

                // Time is read as seconds; 3725 displays as 01:02:05. TimeSpan.Hours stays within
                // 0–23, so 90000 s (25 h) displays as 01:00:00.
                var time = TimeSpan.FromSeconds(pass[i].Time);

                childIns.Find("Time").GetComponent<TextMeshProUGUI>().text =
                    $"{time.Hours:D2}:{time.Minutes:D2}:{time.Seconds:D2}";

                var cha = dataM.ClassCache[pass[i].PlayerInfo.Class];

                var hp = 0;
                var attack = 0;
                var armor = 0;
                var crit = 0;

                // Totals start from the player's base values and add each equipment's values. Crit
                // is a fraction scaled to a percent and truncated for each source separately:
                // 0.155 plus 0.105 gives 15 + 10 = 25, not 26.
                hp += pass[i].PlayerInfo.BaseHp;
                attack += pass[i].PlayerInfo.BaseAttack;
                armor += pass[i].PlayerInfo.InitArmor;
                crit += (int)(pass[i].PlayerInfo.Crit * 100);

                var equips = pass[i].Equips;

                foreach (var equip in equips)
                {
                    var equipEntity = equip.ToGenerateEquipment();
                    hp += equipEntity.Hp; attack += equipEntity.Attack;
                    armor += equipEntity.InitArmor; crit += (int)(equipEntity.Crit * 100);
                }


                childIns.Find("Name").GetComponent<TextMeshProUGUI>().text = cha.Name;
                childIns.Find("Hp").GetComponent<TextMeshProUGUI>().text = hp.ToString();
                childIns.Find("Armor").GetComponent<TextMeshProUGUI>().text = armor.ToString();
                childIns.Find("Attack").GetComponent<TextMeshProUGUI>().text = attack.ToString();
                childIns.Find("Crit").GetComponent<TextMeshProUGUI>().text = $"{crit}%";


                // Only the icon of the first active ability is shown. The list must contain at
                // least one entry.
                childIns.Find("Ability").GetChild(0).GetComponent<Image>().sprite =
                dataM.GetActiveAbilityData(pass[i].PlayerInfo.ActiveAbilities[0].Id).Icon;

                // The first equips.Count slots get an icon, the shared list and their index as the
                // name, which PassInfoUITip parses. The remaining slots get NullImage and the name
                // "-1". Equipment beyond the slot count is still counted in the stat totals.
                var r = childIns.Find("Equip");
                for (var j = 0; j < r.childCount; j++)
                {
                    if (j < equips.Count)
                    {
                        r.GetChild(j).GetComponent<Image>().sprite = equips[j].CastToEquipmentEntity().Icon;
                        r.GetChild(j).GetComponent<PassInfoUITip>().Equips = equips;
                        r.GetChild(j).name = j.ToString();
                    }
                    else
                    {
                        r.GetChild(j).GetComponent<Image>().sprite = NullImage;
                        r.GetChild(j).name = "-1";
                    }
                }
            }
        }

        public void TogglePassInfoUI()
        {
            if (gameObject.activeSelf)
            {
                SetWindowNative();
            }
            else
            {
                SetWindowActive(null);
            }
        }

        public void SetWindowActive(EndAction func)
        {
            // Opening is ignored while the panel is active, so a second call keeps the first
            // callback and does not duplicate rows.
            if (!gameObject.activeSelf)
            {
                controlM.EnterOther();
                _cb = func;
                CreateItems();
                gameObject.SetActive(true);
            }
        }

        public void SetWindowNative()
        {
            // Destroy takes effect after the frame, so childCount stays fixed while this loop runs
            // over every row.
            for (var i = _itemContainer.childCount - 1; i >= 0; i--)
            {

                Destroy(_itemContainer.GetChild(i).gameObject);
            }
            if (_cb != null)
            {
                _cb();
                _cb = null;
            }
            controlM.LeaveOther();
            gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Sits on each equipment slot of a pass row and shows that slot's equipment tip while the slot
    /// is long-pressed.
    /// </summary>
    public class PassInfoUITip : MonoBehaviour
    {

        private PassInfoUIManager passUIM;
        private ItemTipUIManager itemTipUIM;
        public List<ArchiveEquipmentData> Equips;

        private void Awake()
        {
            // The gesture component is optional. Without it the slot never shows a tip.
            if (GetComponent<LongPressGestureRecognizerComponentScript>() != null)
            {
                GetComponent<LongPressGestureRecognizerComponentScript>().GestureView = gameObject;
                GetComponent<LongPressGestureRecognizerComponentScript>().GestureStateUpdated.AddListener(OnTap);
            }
        }


        private void Start()
        {
            passUIM = GameManagerEntry.GetManager<PassInfoUIManager>();
            itemTipUIM = GameManagerEntry.GetManager<ItemTipUIManager>();
        }


        public void OnTap(GestureRecognizer gesture)
        {
            if (gesture.State is GestureRecognizerState.Began)
            {
                var index = -1;
                // Empty slots are named "-1" and names that do not parse fail this check, so only
                // filled slots index into Equips.
                var result = int.TryParse(gameObject.name, out index);
                if (result && index != -1)
                {
                    var equip = Equips[index].CastToEquipmentEntity();
                    itemTipUIM.SetEquipId(equip, GameDef.Get.EquipTipPos, true, true);
                }
            }
            else if (gesture.State is GestureRecognizerState.Ended)
            {
                // Releasing the press closes the tip window opened on Began.
                itemTipUIM.SetWindowNative();
            }
        }
    }
}
