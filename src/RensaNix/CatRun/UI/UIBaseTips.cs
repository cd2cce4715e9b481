/*
 * Shows a battle-screen tip while a long press is held on this object and hides it on release;
 * subclasses supply only the text lines. OnLongPress sends gesture states to the begin and end
 * hooks, which call ShowTips and HideTips. Both of those go through the BattleManager fetched in
 * Start. The _isShowing flag ties them together: HideTips only closes a box this component opened,
 * and UpdateTips rewrites the text only while that box is open.
 */
using DigitalRubyShared;
using UnityEngine;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.UI
{
    /// <summary>
    /// 长按提示: 按下时在战斗界面的提示框里显示 GetTipsInfos 的文字, 松开时隐藏.
    /// 长按手势(LongPressGestureRecognizerComponentScript)连到 OnLongPress. 组件未启用时不显示.
    /// </summary>
    public abstract class UIBaseTips : MonoBehaviour
    {
        protected BattleManager _battleManager;

        /// <summary>
        /// Set only after a non-empty show, so OnDisable and a release do nothing when no tip was
        /// shown, leaving alone a box of the same TipsType opened by another component.
        /// </summary>
        private bool _isShowing;

        /// <summary>
        /// 提示框的种类: 同一种类的提示共用一个提示框
        /// </summary>
        protected virtual UIFormBattle.TipsType _TipsType => UIFormBattle.TipsType.Normal;

        /// <summary>
        /// 提示框相对本物体弹出的方向
        /// </summary>
        protected virtual UIFormBattle.PopupDir _PopupDir => UIFormBattle.PopupDir.Down;

        protected virtual void Start()
        {
            _battleManager = GameManagerEntry.GetManager<BattleManager>();
        }

        protected virtual void OnEnable()
        {
        }

        /// <summary>
        /// 物体隐藏或组件停用时, 收起它打开的提示
        /// </summary>
        protected virtual void OnDisable()
        {
            HideTips();
        }

        /// <summary>
        /// 提示的各行文字; 返回 null 或空时不显示
        /// </summary>
        protected abstract string[] GetTipsInfos();

        public void OnLongPress(GestureRecognizer gesture)
        {
            // Began opens the tip only when the component is active and enabled, Ended or Failed
            // always closes it, and other states are ignored.
            if (gesture.State == GestureRecognizerState.Began)
            {
                if (isActiveAndEnabled)
                {
                    OnLongPressBegin();
                }
            }
            else if (gesture.State == GestureRecognizerState.Ended || gesture.State == GestureRecognizerState.Failed)
            {
                OnLongPressEnd();
            }
        }

        public virtual void OnLongPressBegin()
        {
            ShowTips();
        }

        public virtual void OnLongPressEnd()
        {
            HideTips();
        }

        /// <summary>
        /// 提示打开时, 按当前数据重写它的文字
        /// </summary>
        protected void UpdateTips()
        {
            if (_isShowing)
            {
                ShowTips();
            }
        }

        private void ShowTips()
        {
            string[] infos = GetTipsInfos();
            // When the tip is already showing, an empty result returns early and leaves the open
            // box and the flag as they were.
            if (infos == null || infos.Length == 0)
            {
                return;
            }
            _isShowing = true;
            _battleManager.UIFormBattle.ShowTipsInfo(_TipsType, infos, _PopupDir, transform);
        }

        private void HideTips()
        {
            if (!_isShowing)
            {
                return;
            }
            _isShowing = false;
            _battleManager.UIFormBattle.HideTipsInfo(_TipsType);
        }
    }
}
