/*
 * Hover and long-press tips for the equipment slots of the role info panel. Each handler reads a
 * slot number from the first character of the slot's parent name, which must be a single digit. It
 * uses that number to pick the highlight or passive dropdown in RoleInfoUIManager. Filled slots
 * show an equipment tooltip, looked up with the dropdown value minus one. Empty or locked slots
 * show a generic localized hint.
 */
using UnityEngine;
using UnityEngine.UI;
using DigitalRubyShared;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Effect;
using RensaNix.CatRun.Item;
using RensaNix.CatRun.Data.Buff;
using RensaNix.CatRun.AI;
using RensaNix.CatRun.Data;
using DG.Tweening;
using I2.Loc;
using RensaNix.CatRun.Skill;
using RensaNix.CatRun.Item.Equipment;

namespace RensaNix.CatRun.Map
{
    public class RoleInfoUITip : MonoBehaviour
    {
        private RoleInfoUIManager roleUIM;
        private ItemTipUIManager itemTipUIM;



        private void Start()
        {
            roleUIM = GameManagerEntry.GetManager<RoleInfoUIManager>();
            itemTipUIM = GameManagerEntry.GetManager<ItemTipUIManager>();
        }

        public void OnPointerEnter()
        {
            var img = transform.Find("CaptionImage").gameObject;
            var pos = img.transform.position + GameDef.Get.RoleInfoTipPos;
            // A parent name starting with '2' gives index 2. Only the first character is read, so
            // slot numbers above 9 cannot be expressed.
            var index = img.transform.parent.name[0] - '0';
            roleUIM.LightList[index].gameObject.SetActive(true);
            var num = img.transform.parent.GetComponent<Dropdown>().value;
            if (img.GetComponent<Image>().sprite != roleUIM.NullImage)
            {
                // The dropdown value is shifted down by one before the lookup, e.g. value 3 asks
                // GetEquip for entry 2.
                EquipmentEntity info = roleUIM.GetEquip(num - 1);
                itemTipUIM.ShowToolTip(info, pos);
            }
            else
            {
                // An empty slot, one still showing NullImage, gets the generic title and setup
                // hint instead of equipment details.
                itemTipUIM.ShowToolTip(ScriptLocalization.Data_MapInScript_RoleUITip.RoleTipTitle, ScriptLocalization.Data_MapInScript_RoleUITip.RoleTipSet, pos);
            }
        }
    }

    // 被动栏
    public class RoleInfoUITipP : MonoBehaviour
    {
        private RoleInfoUIManager roleUIM;
        private ItemTipUIManager itemTipUIM;


        /// <summary>
        /// Long-press is wired only when the gesture component is present. Hover handling works
        /// without it.
        /// </summary>
        private void Awake()
        {
            if (GetComponent<LongPressGestureRecognizerComponentScript>() != null)
            {
                GetComponent<LongPressGestureRecognizerComponentScript>().GestureView = gameObject;
                GetComponent<LongPressGestureRecognizerComponentScript>().GestureStateUpdated.AddListener(OnTap);
            }
        }



        public void OnTap(GestureRecognizer gesture)
        {
            if (gesture.State is GestureRecognizerState.Began)
            {
                var img = transform.Find("CaptionImage").gameObject;
                var pos = img.transform.position + GameDef.Get.RoleInfoTipPos;
                var index = img.transform.parent.name[0] - '0';
                var dp = roleUIM.PassiveDropDowns[index];
                // On long press, only a locked (non-interactable) passive slot shows the
                // RolePTipSet hint. Unlocked slots show nothing here.
                if (dp != null && !dp.interactable)
                {
                    itemTipUIM.ShowToolTip(ScriptLocalization.Data_MapInScript_RoleUITip.RoleTipTitle,
                        ScriptLocalization.Data_MapInScript_RoleUITip.RolePTipSet, pos);
                }

            }
            else if (gesture.State is GestureRecognizerState.Ended)
            {
                itemTipUIM.HideToolTip();
            }
        }


        private void Start()
        {
            roleUIM = GameManagerEntry.GetManager<RoleInfoUIManager>();
            itemTipUIM = GameManagerEntry.GetManager<ItemTipUIManager>();
        }

        public void OnPointerEnter()
        {
            var img = transform.Find("CaptionImage").gameObject;
            var pos = img.transform.position + GameDef.Get.RoleInfoTipPos;
            var index = img.transform.parent.name[0] - '0';
            var dp = roleUIM.PassiveDropDowns[index];
            // Hovering a locked passive slot does nothing. An unlocked one lights its highlight
            // and shows the equipment tip only if a passive item is set.
            if (dp.interactable)
            {
                roleUIM.LightPList[index].gameObject.SetActive(true);
                var num = img.transform.parent.GetComponent<Dropdown>().value;
                if (img.GetComponent<Image>().sprite != roleUIM.NullImage)
                {
                    EquipmentEntity info = roleUIM.GetPassiveEquip(num - 1);
                    itemTipUIM.ShowToolTip(info, pos);
                }
            }

        }
    }
}
