/*
 * Shows one battle item slot, bound by Index to the pack's list of battle items. EnterBattle
 * caches the matching DragItem and draws its icon, a long press shows its description tip with a
 * highlight, and a finished tap uses it. Using an item creates a prop through BattlePropsManager,
 * binds it to this slot and runs it. It then empties the pack entry and the cache, and after the
 * Click animation the icon is hidden. Taps do nothing until the controller sets Interactive to
 * true; EnterBattle and LeaveBattle both reset it to false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RensaNix.CatRun.Data.Item;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Map;
using RensaNix.CatRun.Map.Battle.Item;
using RensaNix.CatRun.Map.Battle.Item.Props;
using RensaNix.CatRun.Map.GameFramework.Pool;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    public class UIBattleInteractiveItem : UIBaseTips
    {
        /// <summary>
        /// 此组件对应的战斗道具索引
        /// </summary>
        public int Index;

        /// <summary>
        /// Gate for tapping; it is not serialized, so it starts false and is switched by
        /// UIFormPlayerController's activate and deactivate methods.
        /// </summary>
        [NonSerialized]
        public bool Interactive = false;

        private SpriteRenderer _spriteItemIcon;
        private SpriteRenderer _spriteHighlight;

        private DragItem _itemCache;
        private Animator _animator;

        public Transform EffectRoot => transform;

        private void Awake()
        {
            // Child objects named ItemIcon and Highlight must exist under this transform; their
            // renderers are cached once here.
            _spriteItemIcon = transform.RecursiveFind("ItemIcon").GetComponent<SpriteRenderer>();
            _spriteHighlight = transform.RecursiveFind("Highlight").GetComponent<SpriteRenderer>();

            _animator = GetComponent<Animator>();
        }

        public void EnterBattle()
        {
            var packListUIManager = GameManagerEntry.GetManager<PackListUIManager>();
            List<DragItem> items = packListUIManager.GetAllBattleItems();

            // An out-of-range index leaves the slot empty and logs an error; for example, Index 3
            // with 2 battle items shows no icon.
            if (Index < items.Count)
            {
                _itemCache = items[Index];
            }
            else
            {
                _itemCache = null;
                Debug.LogError($"Index:{Index} >= Battle Item Count{items.Count}");
            }

            SetItemIcon();
            Highlight(false);
            Interactive = false;
        }

        bool HasItem()
        {
            // A slot holds an item only when the cached DragItem has ItemInfo, so a cleared pack
            // entry reads as empty.
            return _itemCache != null && _itemCache.Info.ItemInfo != null;
        }
        
        void SetItemIcon()
        {
            if (HasItem())
            {
                _spriteItemIcon.sprite = _itemCache.Info.Image;
                _spriteItemIcon.gameObject.SetActive(true);
            }
            else
            {
                _spriteItemIcon.sprite = null;
                _spriteItemIcon.gameObject.SetActive(false);
            }
        }

        public void LeaveBattle()
        {
            _itemCache = null;
            Interactive = false;
        }

        protected override string[] GetTipsInfos()
        {
            // Relies on OnLongPressBegin having checked HasItem, since _itemCache is dereferenced
            // here without a null check.
            ItemData itemData = _itemCache.Info.ItemInfo;
            var props = new object[itemData.otherParam.Length];
            // Absolute values are placed in an object array so string.Format receives each one as
            // a separate argument; for example, otherParam {-3, 5} fills {0} with 3 and {1} with
            // 5.
            itemData.otherParam.Select(Mathf.Abs).ToArray().CopyTo(props, 0);
            // Only the text after the first '#' of the description is used as the format string; a
            // description without '#' makes the index throw.
            string info = string.Format(itemData.Description.ToString().Split('#')[1], props);
            return new[] { info };
        }

        public override void OnLongPressBegin()
        {
            // Empty slots show neither a tip nor a highlight.
            if (!HasItem())
            {
                return;
            }
            
            base.OnLongPressBegin();
            Highlight(true);
        }

        public override void OnLongPressEnd()
        {
            base.OnLongPressEnd();
            Highlight(false);
        }

        void Highlight(bool visible)
        {
            _spriteHighlight.gameObject.SetActive(visible);
        }

        public void OnTap(DigitalRubyShared.GestureRecognizer gesture)
        {
            if (gesture.State != DigitalRubyShared.GestureRecognizerState.Ended)
            {
                return;
            }

            if (!HasItem() || !Interactive)
            {
                return;
            }
            
            //  如果被诅咒干扰，则不使用道具
            var curseIns = GameDef.Get.CurseIns;
            // If the curse check hits, the tap is swallowed and the item stays in the slot.
            if (curseIns.IsMeetOut(10).Result)
            {
                return;
            }

            var poolManager = GameManagerEntry.GetManager<PoolManager>();
            poolManager.Spawn("Props_all_a", transform);

            var itemData = _itemCache.Info.ItemInfo;
            var battlePropsManager = GameManagerEntry.GetManager<BattlePropsManager>();
            BaseProp bagItem = battlePropsManager.CreateProp(itemData.Id, itemData.otherParam);
            bagItem.BindUI(this);
            bagItem.Use();

            // The pack entry and the cache are cleared before the animation, so a second tap
            // during it fails HasItem. SetItemIcon then runs as the Click callback and hides the
            // icon.
            _itemCache.CleanInfo();
            _itemCache = null;
            _animator.PlayAnimation("Click", SetItemIcon);
        }
    }
}
