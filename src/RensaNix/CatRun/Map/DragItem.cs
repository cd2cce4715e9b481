/*
 * A cell of the pack or of the equipment bar. It shows what it holds (Image, "Name"), wears the
 * equipment it holds, and offers "Sell" and, in the pack, "Drop"; curse 12 forbids selling and
 * curse 17 dropping, each through the cell's hook.
 */
using System;
using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using RensaNix.CatRun.Data.Item;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Christina;
using RensaNix.CatRun.Item;
using RensaNix.CatRun.Item.Equipment;

namespace RensaNix.CatRun.Map
{
    public class DragItem : MonoBehaviour
    {
        /// <summary>A pack cell for battle items, or an equipment cell for passive equipment.</summary>
        public bool IsBattle;
        public bool IsPassive;

        public Func<CurseResult> OnSelectUIFunc;
        public Func<CurseResult> OnSelectUIFuncDrop;

        private Image _image;
        private TextMeshProUGUI _name;
        private GameObject _sell;
        private GameObject _drop;

        public CellInfo Info { get; } = new CellInfo();

        /// <summary>What the cell holds has changed.</summary>
        public event Action Changed;

        private void Awake()
        {
            _image = GetComponent<Image>();
            _name = transform.Find("Name").GetComponent<TextMeshProUGUI>();
            _sell = transform.Find("Sell").gameObject;
            _sell.GetComponent<Button>().onClick.AddListener(Sell);
            _drop = transform.Find("Drop")?.gameObject;
            _drop?.GetComponent<Button>().onClick.AddListener(Drop);
            Refresh();
        }

        public void SetItem(ItemData item)
        {
            Info.ItemInfo = item;
            Refresh();
        }

        /// <summary>Equipment put in the cell is worn: its stats go to the role until the cell is emptied.</summary>
        public void SetEquip(EquipmentEntity equip)
        {
            Info.EquipInfo = equip;
            equip.Install(GameManagerEntry.GetManager<ChristinaManager>().Player);
            Refresh();
        }

        public void CleanInfo()
        {
            Info.EquipInfo?.Uninstall();
            Info.Clean();
            Refresh();
        }

        private void Sell()
        {
            if (Refused(OnSelectUIFunc, ScriptLocalization.Map_Curses.CantSold)) return;
            GameDef.Get.Player.ChangeMoney(Info.SellPrice);
            CleanInfo();
        }

        private void Drop()
        {
            if (Refused(OnSelectUIFuncDrop, ScriptLocalization.Map_Curses.CantDropItem)) return;
            CleanInfo();
        }

        private static bool Refused(Func<CurseResult> hook, string reason)
        {
            if (!CurseResult.Of(hook).Result) return false;
            GameManagerEntry.GetManager<DialogUIManager>().SetWindowActive(null, new[] { reason });
            return true;
        }

        private void Refresh()
        {
            _image.sprite = Info.Image;
            _name.text = Info.Name ?? "";
            _name.gameObject.SetActive(!Info.IsEmpty);
            _sell.SetActive(!Info.IsEmpty);
            _drop?.SetActive(!Info.IsEmpty);
            Changed?.Invoke();
        }
    }
}
