/*
 * An opened chest ("Panel" with "Title", "Coins", "Items" and "Take"): SetCurrentItems fills it
 * with coins and equipment, Take gives them to the player (equipment that finds no free cell
 * stays behind) and closes it.
 */
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using TMPro;
using UnityEngine.UI;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Item.Equipment;

namespace RensaNix.CatRun.Map
{
    public class ShowItemUIManager : MapWindow
    {
        private TextMeshProUGUI _title;
        private TextMeshProUGUI _coinsText;
        private TextMeshProUGUI _itemsText;

        private readonly List<EquipmentEntity> _equips = new List<EquipmentEntity>();
        private int _coins;

        protected override void Awake()
        {
            base.Awake();
            _title = _panel.transform.Find("Title").GetComponent<TextMeshProUGUI>();
            _coinsText = _panel.transform.Find("Coins").GetComponent<TextMeshProUGUI>();
            _itemsText = _panel.transform.Find("Items").GetComponent<TextMeshProUGUI>();
            _panel.transform.Find("Take").GetComponent<Button>().onClick.AddListener(Take);
        }

        /// <summary>
        /// What the chest holds: equipment ids and coins; a golden chest says so in its title. The
        /// chest task passes two more flags (true, and golden again) that the window has no use for.
        /// </summary>
        public void SetCurrentItems(int[] equipIds, int coins, bool golden, bool show, bool golden2)
        {
            _equips.Clear();
            _equips.AddRange(equipIds.Select(EquipmentEntity.Create));
            _coins = coins;
            _title.text = ScriptLocalization.Get(golden ? "Map/ShowItem/GoldenChest" : "Map/ShowItem/Chest");
            _coinsText.text = coins.ToString();
            _itemsText.text = string.Join("\n", _equips.Select(e => e.Name));
        }

        public bool IfHasLegendEquip()
        {
            return _equips.Any(e => e.Legend);
        }

        public void SetWindowActive(EndAction func)
        {
            GameDef.Get.Player.ShowCellAction?.Invoke();
            Open(func);
        }

        private void Take()
        {
            Player player = GameDef.Get.Player;
            player.ChangeMoney(_coins);
            EquipBarUIManager equipBar = GameManagerEntry.GetManager<EquipBarUIManager>();
            foreach (EquipmentEntity equip in _equips) equipBar.AddEquip(equip);
            _equips.Clear();
            _coins = 0;
            Close();
        }
    }
}
