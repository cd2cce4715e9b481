/*
 * The shop of a shop node ("Panel" with the grids EquipGridContainer, PropGridContainer,
 * RuneGridContainer and RewardContainer, whose cells "ShopCell<i>" hold "Name", "Price" and a
 * "Buy" button, and "Close"). Its stock is set in the scene; curse 15 raises every price. A Buy
 * button can be clicked only when the player can buy; ShopUITip tells why not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Item;
using RensaNix.CatRun.Data.Reward;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Christina;
using RensaNix.CatRun.Item.Equipment;
using RensaNix.CatRun.Map.Battle.Item;

namespace RensaNix.CatRun.Map
{
    public class ShopUIManager : MapWindow
    {
        /// <summary>
        /// Stock ids from the scene; each opening rebuilds the three lists from them, so bought
        /// cells come back on the next visit.
        /// </summary>
        public List<int> EquipIds = new List<int>();
        public List<int> PropIds = new List<int>();
        public List<int> RuneIds = new List<int>();
        public int RewardPrice = 30;

        /// <summary>
        /// Asked on every price, so a curse that starts or ends while the shop is open changes the
        /// prices at the next refresh.
        /// </summary>
        public Func<CurseResult> PushUpPrice;

        private readonly List<EquipmentEntity> _equips = new List<EquipmentEntity>();
        private readonly List<ItemData> _props = new List<ItemData>();
        private readonly List<ItemData> _runes = new List<ItemData>();
        /// <summary>
        /// The single reward cell can be bought once per opening; SetWindowActive clears this.
        /// </summary>
        private bool _rewardSold;

        private DataManager dataM;
        private EquipBarUIManager equipUIM;
        private PackListUIManager packUIM;

        /// <summary>
        /// With RewardPrice 30 and curse 15 at 20, this is 30 * 120 / 100 = 36.
        /// </summary>
        public int RewardMoney => Price(RewardPrice);

        protected override void Awake()
        {
            base.Awake();
            // Buttons are wired once in Awake; each grid cell's index matches the index into its
            // stock list.
            _panel.transform.Find("Close").GetComponent<Button>().onClick.AddListener(Close);
            WireGrid("EquipGridContainer", BuyEquip);
            WireGrid("PropGridContainer", i => BuyItem(_props, i));
            WireGrid("RuneGridContainer", i => BuyItem(_runes, i));
            WireGrid("RewardContainer", i => BuyReward());
        }

        private void Start()
        {
            // SetWindowActive reads dataM, so the shop can only open after Start has run.
            dataM = GameManagerEntry.GetManager<DataManager>();
            equipUIM = GameManagerEntry.GetManager<EquipBarUIManager>();
            packUIM = GameManagerEntry.GetManager<PackListUIManager>();
        }

        /// <summary>
        /// A bought cell holds null, so these return null for both sold and out-of-range cells.
        /// </summary>
        public EquipmentEntity GetEquipWithCellId(int index) => index < _equips.Count ? _equips[index] : null;

        public ItemData GetPropWithCellId(int index) => index < _props.Count ? _props[index] : null;

        public ItemData GetRuneWithCellId(int index) => index < _runes.Count ? _runes[index] : null;

        /// <summary>A price as the shop asks it: curse 15 raises it by its percent.</summary>
        public int Price(int price)
        {
            CurseResult curse = CurseResult.Of(PushUpPrice);
            // Integer division drops the remainder: 25 at 10 becomes 275 / 100 = 27.
            return curse.Result ? price * (100 + curse.Params[0]) / 100 : price;
        }

        public void SetWindowActive(EndAction func)
        {
            _equips.Clear();
            // A new entity is created from each id on every opening, while items are the shared
            // entries of ItemCache.
            _equips.AddRange(EquipIds.Select(EquipmentEntity.Create));
            _props.Clear();
            _props.AddRange(PropIds.Select(id => dataM.ItemCache[id]));
            _runes.Clear();
            _runes.AddRange(RuneIds.Select(id => dataM.ItemCache[id]));
            _rewardSold = false;
            // ShowCellAction is invoked before the panel opens, and Refresh runs after Open so the
            // first drawing sees the new stock.
            GameDef.Get.Player.ShowCellAction?.Invoke();
            Open(func);
            Refresh();
        }

        private void WireGrid(string grid, Action<int> buy)
        {
            Transform container = _panel.transform.Find(grid);
            for (int i = 0; i < container.childCount; i++)
            {
                // Copying the loop variable gives each listener its own index; capturing i would
                // hand every button the final count.
                int index = i;
                container.GetChild(i).Find("Buy").GetComponent<Button>().onClick.AddListener(() =>
                {
                    // Refresh runs after each purchase, so prices, stock and every Buy button
                    // follow the new coin total.
                    buy(index);
                    Refresh();
                });
            }
        }

        private void BuyEquip(int index)
        {
            EquipmentEntity equip = _equips[index];
            // Payment goes through Player.Money, which clamps at 0 and raises OnUpdateState; the
            // Buy button is enabled only when Refresh found the coins enough.
            GameDef.Get.Player.Money -= Price(equip.Price);
            equipUIM.AddEquip(equip);
            // Null marks the cell as sold: Refresh then shows it blank and disables its button.
            _equips[index] = null;
        }

        private void BuyItem(List<ItemData> items, int index)
        {
            GameDef.Get.Player.Money -= Price(items[index].Money);
            packUIM.AddItem(items[index]);
            items[index] = null;
        }

        /// <summary>A reward drawn from all the rewards, for the role to keep.</summary>
        private void BuyReward()
        {
            GameDef.Get.Player.Money -= RewardMoney;
            List<RewardData> rewards = dataM.RewardDataCache.Values.ToList();
            // Any reward in RewardDataCache can be drawn, repeats included.
            RewardEntity reward = RewardEntity.ToEntity(rewards[Utility.ZzRandom.Range(0, rewards.Count)]);
            GameManagerEntry.GetManager<ChristinaManager>().Player.AddReward(reward, true);
            // The new reward is copied into the saved role right away, so the next save keeps it.
            GameDef.Get.Player.KeepRewards();
            _rewardSold = true;
        }

        private void Refresh()
        {
            // Read once per refresh, after the purchase that triggered it has already been paid.
            int money = GameDef.Get.Player.Money;
            // Equipment is buyable only when the bar has a free slot of its kind, passive or not
            // as DataManager says, and no worn piece has the same id.
            ShowCells("EquipGridContainer", _equips.Count, i => _equips[i]?.Name, i => _equips[i] == null ? 0 : Price(_equips[i].Price),
                i => _equips[i] != null && equipUIM.GetFirstEquipNullItem(dataM.IsPassiveEquip(_equips[i].Id)) != null
                     && equipUIM.EquipExist(_equips[i].Id) == null);
            // Props need a free non-battle pack cell, runes a free battle cell.
            ShowCells("PropGridContainer", _props.Count, i => _props[i] == null ? null : (string)_props[i].Name, i => _props[i] == null ? 0 : Price(_props[i].Money),
                i => _props[i] != null && !packUIM.IfFull());
            ShowCells("RuneGridContainer", _runes.Count, i => _runes[i] == null ? null : (string)_runes[i].Name, i => _runes[i] == null ? 0 : Price(_runes[i].Money),
                i => _runes[i] != null && !packUIM.IfFullBattle());
            // The reward cell shows no name, only its price, and stays disabled once sold.
            ShowCells("RewardContainer", 1, i => null, i => RewardMoney, i => !_rewardSold);

            void ShowCells(string grid, int count, Func<int, string> name, Func<int, int> price, Func<int, bool> available)
            {
                Transform container = _panel.transform.Find(grid);
                for (int i = 0; i < container.childCount; i++)
                {
                    Transform cell = container.GetChild(i);
                    // Cells past the stock count show blank text and a disabled button.
                    bool stocked = i < count && available(i);
                    cell.Find("Name").GetComponent<TextMeshProUGUI>().text = i < count ? name(i) ?? "" : "";
                    cell.Find("Price").GetComponent<TextMeshProUGUI>().text = i < count ? price(i).ToString() : "";
                    // The && stops before price(i) whenever the cell is not stocked, so an index
                    // past the list's end is never priced.
                    cell.Find("Buy").GetComponent<Button>().interactable = stocked && money >= price(i);
                }
            }
        }
    }
}
