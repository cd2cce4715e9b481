/*
 * Shows a tooltip while the player long-presses a continuing-event marker. On Began it looks up
 * the event tied to this object through EventManager and shows its formatted value and type; on
 * Ended it hides the tooltip.
 */
namespace RensaNix.CatRun.Map
{
    using UnityEngine;
    using RensaNix.CatRun.GameFramework.Base;
    using DigitalRubyShared;
    using RensaNix.CatRun.GameFramework.Template;

    public class EventContinueTip : MonoBehaviour
    {
        private EventManager evtM;
        private ItemTipUIManager itemtipUIM = null;

        void Awake()
        {
            // The listener is attached only when a long-press recognizer sits on the same object;
            // without one, OnLongTap is never called.
            if (GetComponent<LongPressGestureRecognizerComponentScript>() != null)
            {
                GetComponent<LongPressGestureRecognizerComponentScript>().GestureView = gameObject;
                GetComponent<LongPressGestureRecognizerComponentScript>().GestureStateUpdated.AddListener(OnLongTap);
            }
        }

        void Start()
        {
            itemtipUIM = GameManagerEntry.GetManager<ItemTipUIManager>();
            evtM = GameManagerEntry.GetManager<EventManager>();
        }

        public void OnLongTap(GestureRecognizer gesture)
        {
            //转换为以物体中心为坐标原点计算得到的坐标
            Vector3 viewPos = GameDef.GetScreenCenter(itemtipUIM.CanvasIns) + GameDef.Get.MapTipPos;

            if (gesture.State == GestureRecognizerState.Began)
            {
                EventContinue tempE = evtM.EventContinueExist(this.gameObject);

                itemtipUIM.ShowToolTip(
                I2.Loc.ScriptLocalization.Data_MapInScript_MovingUITip.MovingTipEventContinueTitle,
                Utils.FormatEvent(tempE.value, tempE.type, "#e1dac4", "#382C16", true, false),
                viewPos);
            }
            else if (gesture.State == GestureRecognizerState.Ended)
            {
                itemtipUIM.HideToolTip();
            }
        }
    }
}
