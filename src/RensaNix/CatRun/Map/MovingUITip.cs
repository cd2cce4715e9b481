/*
 * Long-press tooltips for the map's on-screen counters, picked by the name of the object the
 * recognizer sits on: Rewards, Curses, Money or BarImage. Rewards shows the player's merged reward
 * text from ChristinaManager, or a fixed description when that text is empty. Curses shows the
 * string form of the current curse instance. Money and BarImage show fixed localized text. Any
 * other name shows nothing, and every release hides the tooltip.
 */
namespace RensaNix.CatRun.Map
{
    using UnityEngine;
    using RensaNix.CatRun.GameFramework.Base;
    using DigitalRubyShared;
    using RensaNix.CatRun.GameFramework.Christina;

    public class MovingUITip : MonoBehaviour
    {
        private ItemTipUIManager itemUIM = null;
        private ChristinaManager christina = null;

        void Awake()
        {
            // Without a long-press recognizer on the same object, no tooltip is ever shown.
            if (GetComponent<LongPressGestureRecognizerComponentScript>() != null)
            {
                GetComponent<LongPressGestureRecognizerComponentScript>().GestureView = gameObject;
                GetComponent<LongPressGestureRecognizerComponentScript>().GestureStateUpdated.AddListener(OnTap);
            }
        }

        void Start()
        {
            itemUIM = GameManagerEntry.GetManager<ItemTipUIManager>();
            christina = GameManagerEntry.GetManager<ChristinaManager>();
        }

        public void OnTap(GestureRecognizer gesture)
        {
            if (gesture.State == GestureRecognizerState.Began)
            {
                //转换为以物体中心为坐标原点计算得到的坐标
                Vector3 viewPos = GameDef.GetScreenCenter(itemUIM.CanvasIns) + GameDef.Get.MapTipPos;
                if (gameObject.name == "Rewards")
                {
                    // The merged tips are compared with the empty string, so an empty result
                    // selects the generic reward description.
                    if (christina.Player.GetMergeRewardTips() == string.Empty)
                    {
                        itemUIM.ShowToolTip(
                            I2.Loc.ScriptLocalization.Data_MapInScript_MovingUITip.MovingTipRewardTitle,
                            I2.Loc.ScriptLocalization.Data_MapInScript_MovingUITip.MovingTipRewardDesc,
                            viewPos);
                    }
                    else
                    {
                        itemUIM.ShowToolTip(
                            I2.Loc.ScriptLocalization.Data_MapInScript_MovingUITip.MovingTipRewardTitle,
                            christina.Player.GetMergeRewardTips(),
                            viewPos);
                    }
                }
                else if (gameObject.name == "Curses")
                {
                    // The curse instance's ToString output is used directly as the tooltip body.
                    string temp = GameDef.Get.CurseIns.ToString();
                    if (temp != null)
                    {
                        itemUIM.ShowToolTip(
                        I2.Loc.ScriptLocalization.Map_Curses_MovingUITip.Title,
                        temp,
                        viewPos);
                    }
                    else
                    {
                        itemUIM.ShowToolTip(
                        I2.Loc.ScriptLocalization.Map_Curses_MovingUITip.Title,
                        I2.Loc.ScriptLocalization.Map_Curses_MovingUITip.NoCurses,
                        viewPos);
                    }
                }
                else if (gameObject.name == "Money")
                {
                    itemUIM.ShowToolTip(
                        I2.Loc.ScriptLocalization.Data_MapInScript_MovingUITip.MovingTipCoinTitle,
                        I2.Loc.ScriptLocalization.Data_MapInScript_MovingUITip.MovingTipCoinDesc,
                        viewPos);
                }
                else if (gameObject.transform.name == "BarImage")
                {
                    itemUIM.ShowToolTip(
                        I2.Loc.ScriptLocalization.Data_MapInScript_MovingUITip.MovingTipProgressTitle,
                        I2.Loc.ScriptLocalization.Data_MapInScript_MovingUITip.MovingTipProgressDesc,
                        viewPos);
                }

            }
            else if (gesture.State == GestureRecognizerState.Ended)
            {
                // Hiding runs on Ended whatever the name, so releasing an unmatched object still
                // calls HideToolTip.
                itemUIM.HideToolTip();
            }
        }
    }
}
