/*
 * The map's tips: a short tip ("ToolTip", with "Title" and "Body") that the long-press tips show
 * and hide, and the equipment or item tip ("EquipTip", with "Title" and "Body") of the shop, the
 * pass records and the role window.
 */
using I2.Loc;
using TMPro;
using UnityEngine;
using RensaNix.CatRun.Data.Item;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Item.Equipment;

namespace RensaNix.CatRun.Map
{
    public class ItemTipUIManager : GameManagerComponent
    {
        public Canvas CanvasIns;

        /// <summary>Where a faith tip sits from the tips' place.</summary>
        public Vector3 ToolTipPos;

        private Transform _toolTip;
        private Transform _equipTip;

        protected override void Awake()
        {
            base.Awake();
            _toolTip = transform.Find("ToolTip");
            _equipTip = transform.Find("EquipTip");
        }

        public void ShowToolTip(string title, string body, Vector3 pos)
        {
            Show(_toolTip, title, body, pos);
        }

        public void ShowToolTip(EquipmentEntity equip, Vector3 pos)
        {
            Show(_toolTip, equip.Name, Describe(equip), pos);
        }

        public void HideToolTip()
        {
            _toolTip.gameObject.SetActive(false);
        }

        /// <summary>The equipment's tip, with its stats and, when asked, its price.</summary>
        public void SetEquipId(EquipmentEntity equip, Vector3 pos, bool withProperty, bool withPrice)
        {
            string body = withProperty ? Describe(equip) : "";
            if (withPrice) body += "\n" + string.Format(ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipSell"), equip.Price);
            Show(_equipTip, equip.Name, body, pos);
        }

        /// <summary>The equipment's tip beside the same equipment the player already wears.</summary>
        public void SetEquipCompareExist(EquipmentEntity equip, EquipmentEntity exist, Vector3 pos, bool withPrice)
        {
            string body = string.Format(ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipFormatCompare"),
                Describe(equip), Describe(exist));
            if (withPrice) body += "\n" + string.Format(ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipSell"), equip.Price);
            Show(_equipTip, equip.Name, body, pos);
        }

        /// <summary>An item's tip: its description ("title#text", the parameters filled in) and price.</summary>
        public void SetItem(ItemData item, Vector3 pos)
        {
            string[] description = ((string)item.Description).Split('#');
            string text = string.Format(description[description.Length - 1], System.Array.ConvertAll(item.otherParam, p => (object)p));
            Show(_equipTip, item.Name, text + "\n" + string.Format(ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipSell"), item.Money), pos);
        }

        public void SetWindowNative()
        {
            _equipTip.gameObject.SetActive(false);
        }

        private static string Describe(EquipmentEntity equip)
        {
            string text = string.Format(ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipFormatProperty"),
                equip.Hp, equip.Attack, equip.InitArmor, Mathf.RoundToInt(equip.Crit * 100));
            return equip.Legend ? ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipFormatLegend") + "\n" + text : text;
        }

        private static void Show(Transform tip, string title, string body, Vector3 pos)
        {
            tip.position = pos;
            tip.Find("Title").GetComponent<TextMeshProUGUI>().text = title;
            tip.Find("Body").GetComponent<TextMeshProUGUI>().text = body;
            tip.gameObject.SetActive(true);
        }
    }
}
