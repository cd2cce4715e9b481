/*
 * Long-press tooltips for the four endless-mode ability buttons. The ability comes from the third
 * character of the grandparent object's name, cast to EndlessUp. Each case formats the per-level
 * increase, a colour tag, the unlock level and the first unlock value from EndlessParam. The
 * colour is chosen by comparing the saved ability level with that unlock level. Ending the press
 * hides the tooltip.
 */
namespace RensaNix.CatRun.Map
{
    using UnityEngine;
    using RensaNix.CatRun.GameFramework.Base;
    using RensaNix.CatRun.GameFramework.LoadSave;
    using RensaNix.CatRun.GameFramework.Template;
    using DigitalRubyShared;

    /// <summary>
    /// Values 0 to 3 are read straight from an object name and used as AbiLevel indices, so
    /// reordering them changes which saved level each tooltip reads.
    /// </summary>
    public enum EndlessUp : int
    {
        HpMax,
        Attack,
        Armor,
        Crit
    }

    public class FaithTip : MonoBehaviour
    {
        private ItemTipUIManager itemUIM = null;
        private FaithUIManager faithUIM = null;

        void Awake()
        {
            if (GetComponent<LongPressGestureRecognizerComponentScript>() != null)
            {
                GetComponent<LongPressGestureRecognizerComponentScript>().GestureView = gameObject;
                GetComponent<LongPressGestureRecognizerComponentScript>().GestureStateUpdated.AddListener(OnTap);
            }
        }

        void Start()
        {
            itemUIM = GameManagerEntry.GetManager<ItemTipUIManager>();
            faithUIM = GameManagerEntry.GetManager<FaithUIManager>();
        }

        public void OnTap(GestureRecognizer gesture)
        {
            if (gesture.State == GestureRecognizerState.Began)
            {
                //转换为以物体中心为坐标原点计算得到的坐标
                Vector3 viewPos = GameDef.GetScreenCenter(itemUIM.CanvasIns) + GameDef.Get.MapTipPos;

                // Subtracting '0' turns a digit character into its value: a grandparent with '2'
                // at index 2 gives 2, Armor. A name shorter than three characters throws, and a
                // value outside 0 to 3 matches no case, so nothing is shown.
                int cindex = transform.parent.parent.name[2] - '0';
                EndlessParam endlessParam = GameDef.Get.EndlessParamIns;
                EndlessUpNew unlockIns = SingletonBehaviour<LoadSave>.Instance.Unlock.EndlessUpNewIns;

                switch ((EndlessUp)cindex)
                {
                    case EndlessUp.HpMax:
                        // While the saved HP level is below LevelUnlock, the FaithColorHigher tag
                        // is inserted, otherwise FaithColorLower. The other three cases repeat
                        // this with their own index and parameters.
                        itemUIM.ShowToolTip(
                        I2.Loc.ScriptLocalization.UI_Faith.HpTitle,
                        string.Format(I2.Loc.ScriptLocalization.UI_Faith.HpInfo, endlessParam.HpUp, (unlockIns.AbiLevel[0] < endlessParam.LevelUnlock ? faithUIM.FaithColorHigher : faithUIM.FaithColorLower), endlessParam.LevelUnlock, endlessParam.HpUnlockAb[0]),
                        viewPos + itemUIM.ToolTipPos);
                        break;

                    case EndlessUp.Attack:
                        itemUIM.ShowToolTip(
                        I2.Loc.ScriptLocalization.UI_Faith.AttackTitle,
                        string.Format(I2.Loc.ScriptLocalization.UI_Faith.AttackInfo, endlessParam.AttackUp, (unlockIns.AbiLevel[1] < endlessParam.LevelUnlock ? faithUIM.FaithColorHigher : faithUIM.FaithColorLower), endlessParam.LevelUnlock, endlessParam.AttackUnlockAb[0]),
                        viewPos + itemUIM.ToolTipPos);
                        break;

                    case EndlessUp.Armor:
                        itemUIM.ShowToolTip(
                        I2.Loc.ScriptLocalization.UI_Faith.ArmorTitle,
                        string.Format(I2.Loc.ScriptLocalization.UI_Faith.ArmorInfo, endlessParam.ArmorUpP, (unlockIns.AbiLevel[2] < endlessParam.LevelUnlock ? faithUIM.FaithColorHigher : faithUIM.FaithColorLower), endlessParam.LevelUnlock, endlessParam.ArmorUnlockAb[0]),
                        viewPos + itemUIM.ToolTipPos);
                        break;

                    case EndlessUp.Crit:
                        itemUIM.ShowToolTip(
                        I2.Loc.ScriptLocalization.UI_Faith.CritTitle,
                        string.Format(I2.Loc.ScriptLocalization.UI_Faith.CritInfo, endlessParam.CritUpP, (unlockIns.AbiLevel[3] < endlessParam.LevelUnlock ? faithUIM.FaithColorHigher : faithUIM.FaithColorLower), endlessParam.LevelUnlock, endlessParam.CritUnlockAb[0]),
                        viewPos + itemUIM.ToolTipPos);
                        break;
                }
            }
            else if (gesture.State == GestureRecognizerState.Ended)
            {
                // Hiding runs on Ended for any ability, including indices that showed nothing.
                itemUIM.HideToolTip();
            }
        }
    }
}
