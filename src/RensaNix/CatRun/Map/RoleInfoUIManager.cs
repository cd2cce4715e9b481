/*
 * The role window ("Panel" with "Stats", the equipment slots under "Equips" and the passive
 * slots under "Passives"): each slot "<i>..." shows the i-th worn equipment of its kind in its
 * "CaptionImage" (NullImage when empty) and its Dropdown (0 empty, i + 1 the equipment). Passive
 * slot i opens at level i.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Christina;
using RensaNix.CatRun.Item.Equipment;
using RensaNix.CatRun.Role;

namespace RensaNix.CatRun.Map
{
    public class RoleInfoUIManager : MapWindow
    {
        public List<GameObject> LightList = new List<GameObject>();
        public List<GameObject> LightPList = new List<GameObject>();
        public List<Dropdown> PassiveDropDowns = new List<Dropdown>();
        public Sprite NullImage;

        /// <summary>
        /// The index counts only occupied non-passive bar cells, in bar order, so empty cells are
        /// skipped; past the last worn piece it returns null.
        /// </summary>
        public EquipmentEntity GetEquip(int index) => Worn(false).ElementAtOrDefault(index);

        public EquipmentEntity GetPassiveEquip(int index) => Worn(true).ElementAtOrDefault(index);

        public void Toggle()
        {
            // Open or closed is read from the panel itself, so a panel hidden elsewhere counts as
            // closed.
            if (_panel.activeSelf) SetWindowNative();
            else SetWindowActive();
        }

        private void SetWindowActive()
        {
            RoleState role = GameManagerEntry.GetManager<ChristinaManager>().Player;
            // One line of four stats separated by two spaces: each is the attribute's name, a
            // space and the role's current value, read fresh on every opening.
            _panel.transform.Find("Stats").GetComponent<TextMeshProUGUI>().text = string.Join("  ",
                new[] { AttributeName.Hp, AttributeName.Attack, AttributeName.Armor, AttributeName.Crit }
                    .Select(a => a + " " + role.GetAttribute(a).CurrentValue));
            ShowSlots(_panel.transform.Find("Equips"), Worn(false), LightList);
            ShowSlots(_panel.transform.Find("Passives"), Worn(true), LightPList);
            // Level counts from 0, so on the first level only dropdown 0 can be used, and on level
            // 2 dropdowns 0, 1 and 2 can.
            for (int i = 0; i < PassiveDropDowns.Count; i++)
            {
                PassiveDropDowns[i].interactable = GameDef.Get.Player.Level >= i;
            }
            _panel.SetActive(true);
        }

        public void SetWindowNative()
        {
            _panel.SetActive(false);
        }

        private void ShowSlots(Transform slots, List<EquipmentEntity> equips, List<GameObject> lights)
        {
            // Slots are laid out by worn order, not bar position: with two pieces worn, slots 0
            // and 1 show them and every later slot shows NullImage with value 0.
            for (int i = 0; i < slots.childCount; i++)
            {
                Transform slot = slots.GetChild(i);
                EquipmentEntity equip = equips.ElementAtOrDefault(i);
                slot.Find("CaptionImage").GetComponent<Image>().sprite = equip == null ? NullImage : equip.Icon;
                slot.GetComponent<Dropdown>().value = equip == null ? 0 : i + 1;
            }
            // Every light of the group is switched off each time the window opens.
            lights.ForEach(l => l.SetActive(false));
        }

        /// <summary>
        /// Rebuilt from EquipBarUIManager's cells on each call, keeping only cells of the asked
        /// kind that hold equipment.
        /// </summary>
        private static List<EquipmentEntity> Worn(bool passive) =>
            GameManagerEntry.GetManager<EquipBarUIManager>().DragItems
                .Where(d => d.IsPassive == passive && d.Info.EquipInfo != null).Select(d => d.Info.EquipInfo).ToList();
    }
}
