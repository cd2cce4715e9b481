/*
 * Long-press tips for shop cells whose Button is currently not interactable. The grid is chosen by
 * the cell's grandparent name, and the cell index comes from a digit in the parent name. For
 * equipment, props and runes, a warning tooltip appears first when the purchase would fail, then
 * the item's detail tip is shown anyway. The reward cell only warns about money. Releasing the
 * press hides both the tooltip and the detail window.
 */
using UnityEngine;
using UnityEngine.UI;
using DigitalRubyShared;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Effect;
using RensaNix.CatRun.Item;
using RensaNix.CatRun.Item.Equipment;
using RensaNix.CatRun.Data.Item;
using RensaNix.CatRun.Data;
using DG.Tweening;
using I2.Loc;

namespace RensaNix.CatRun.Map
{
    public class ShopUITip : MonoBehaviour
    {
        private MovingUIManager movingUIM;
        private ItemTipUIManager itemTipUIM;
        private ShopUIManager shopUIM;
        private EquipBarUIManager equipUIM;
        private PackListUIManager packUIM;

        private DataManager dataM;
        private Player playerM;

        private Button _button;

        private void Awake()
        {
            _button = GetComponent<Button>();


            if (GetComponent<LongPressGestureRecognizerComponentScript>() != null)
            {
                GetComponent<LongPressGestureRecognizerComponentScript>().GestureView = gameObject;
                GetComponent<LongPressGestureRecognizerComponentScript>().GestureStateUpdated.AddListener(OnTap);
            }
        }

        private void Start()
        {
            itemTipUIM = GameManagerEntry.GetManager<ItemTipUIManager>();
            shopUIM = GameManagerEntry.GetManager<ShopUIManager>();
            equipUIM = GameManagerEntry.GetManager<EquipBarUIManager>();
            dataM = GameManagerEntry.GetManager<DataManager>();
            playerM = GameDef.Get.Player;
            packUIM = GameManagerEntry.GetManager<PackListUIManager>();
        }


        public void OnTap(GestureRecognizer gesture)
        {
            // Interactable cells get no tip, so only cells that cannot currently be clicked
            // explain themselves on long press.
            if (_button.interactable) return;
            if (gesture.State is GestureRecognizerState.Began)
            {
                var go = gameObject;
                var index = 0;
                // The digit is the ninth character of the parent name, so a ninth character '3'
                // gives index 3. Names of eight characters or fewer use cell 0.
                if(go.transform.parent.name.Length> 8)
                    index = go.transform.parent.name[8] - '0';
                // pos and pos2 place the equipment and item detail tips. pos3 and pos4 place
                // warnings at offsets from the canvas screen centre.
                var pos = GameDef.Get.EquipTipPos;
                var pos2 = GameDef.Get.ItemTipPos;
                var pos3 = GameDef.GetScreenCenter(itemTipUIM.CanvasIns) + GameDef.Get.ShopEquipTipPos;
                var pos4 = GameDef.GetScreenCenter(itemTipUIM.CanvasIns) + GameDef.Get.ShopItemTipPos;
                if (go.transform.parent.parent.name == "EquipGridContainer")
                {
                    var equip = shopUIM.GetEquipWithCellId(index);
                    if (equip != null)
                    {
                        // Checks run in order (no free slot of the matching passive/active kind,
                        // already owned, too little money), so only the first failing reason is
                        // shown.
                        if (equipUIM.GetFirstEquipNullItem(dataM.IsPassiveEquip(equip.Id)) == null)
                        {
                            itemTipUIM.ShowToolTip(ScriptLocalization.Data_MapInScript_ShopUITip.Tip,
                                ScriptLocalization.Data_MapInScript_ShopUITip.EquipFull, pos3);
                        }
                        else if (equipUIM.EquipExist(equip.Id))
                        {
                            itemTipUIM.ShowToolTip(ScriptLocalization.Data_MapInScript_ShopUITip.Tip,
                                ScriptLocalization.Data_MapInScript_ShopUITip.EquipExist, pos3);
                        }
                        else if (playerM.Money - equip.Price < 0)
                        {
                            itemTipUIM.ShowToolTip(ScriptLocalization.Data_MapInScript_ShopUITip.Tip,
                                ScriptLocalization.Data_MapInScript_ShopUITip.CoinNotEnough, pos3);
                        }

                        // The detail tip is shown even after a warning. An owned item with the
                        // same Id gets a side-by-side comparison, otherwise a plain equipment tip.
                        var dragitem = equipUIM.EquipExist(equip.Id);
                        if (dragitem != null)
                        {
                            itemTipUIM.SetEquipCompareExist(equip, dragitem.Info.EquipInfo, pos, false);
                        }
                        else
                        {
                            itemTipUIM.SetEquipId(equip, pos, true, true);// 装备提示
                        }
                    }

                }
                else if (go.transform.parent.parent.name == "PropGridContainer")
                {
                    var item = shopUIM.GetPropWithCellId(index);
                    if (item != null)
                    {
                        // Props check the general pack and runes check the battle pack
                        // (IfFullBattle). Both then show the item's detail tip whatever the
                        // outcome.
                        if (packUIM.IfFull())
                        {
                            itemTipUIM.ShowToolTip(ScriptLocalization.Data_MapInScript_ShopUITip.Tip,
                                ScriptLocalization.Data_MapInScript_ShopUITip.PropFull, pos4);
                        }
                        else if (playerM.Money - item.Money < 0)
                        {
                            itemTipUIM.ShowToolTip(ScriptLocalization.Data_MapInScript_ShopUITip.Tip,
                                ScriptLocalization.Data_MapInScript_ShopUITip.CoinNotEnough, pos4);
                        }
                        itemTipUIM.SetItem(item, pos2);
                    }
                }
                else if (go.transform.parent.parent.name == "RuneGridContainer")
                {
                    var dItem = shopUIM.GetRuneWithCellId(index);
                    if (dItem != null)
                    {
                        if (packUIM.IfFullBattle())
                        {
                            itemTipUIM.ShowToolTip(ScriptLocalization.Data_MapInScript_ShopUITip.Tip,
                                ScriptLocalization.Data_MapInScript_ShopUITip.PropFull, pos4);
                        }
                        else if (playerM.Money - dItem.Money < 0)
                        {
                            itemTipUIM.ShowToolTip(ScriptLocalization.Data_MapInScript_ShopUITip.Tip,
                                ScriptLocalization.Data_MapInScript_ShopUITip.CoinNotEnough, pos4);
                        }
                        itemTipUIM.SetItem(dItem, pos2);
                    }
                }
                else if (go.transform.parent.parent.name == "RewardContainer")
                {
                    // The reward cell has no detail tip. It only warns when money is below
                    // RewardMoney.
                    if (playerM.Money - shopUIM.RewardMoney < 0)
                    {
                        itemTipUIM.ShowToolTip(ScriptLocalization.Data_MapInScript_ShopUITip.Tip,
                                ScriptLocalization.Data_MapInScript_ShopUITip.CoinNotEnough, pos4);
                    }
                }
            }
            else if (gesture.State is GestureRecognizerState.Ended)
            {
                // Both calls are needed because a warning tooltip and a detail window can be open
                // at the same time.
                itemTipUIM.HideToolTip();
                itemTipUIM.SetWindowNative();
            }
        }
    }
}
