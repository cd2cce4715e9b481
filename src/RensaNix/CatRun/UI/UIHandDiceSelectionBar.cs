/*
 * Lays out and animates the hand dice views of one RoleEntity. Awake measures the DiceRectArea
 * child once, and Start fetches the pool manager. SetRoleEntity must be called before any method
 * that reads the role's HandDices or HandDiceChangeCache. BindDiceInfo and UnbindDiceInfo link
 * each dice entity to a pooled HandCard view. The update coroutines take the Add, Remove and
 * Destroy entries out of the cache and hide or destroy views. They then move the remaining dice
 * into evenly spaced slots, play appear animations for new dice, and finally clear the role's
 * LockSelectDice.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using System;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;
using RensaNix.CatRun.Map.GameFramework.Pool;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.UI
{
    public class UIHandDiceSelectionBar : MonoBehaviour
    {
        /// <summary>
        /// World-space layout of the hand area, measured once in Awake and used for every position
        /// update.
        /// </summary>
        private class DiceRectArea
        {
            /// <summary>
            /// 矩形中心
            /// </summary>
            public Vector3 Center;
            /// <summary>
            /// 矩形大小
            /// </summary>
            public Vector2 Size;
            /// <summary>
            /// 每颗骰子所占长度
            /// </summary>
            public float DiceWidth;
        }

        /// <summary>
        /// Seconds each dice takes to slide to its new x position.
        /// </summary>
        private const float _UpdatePositionDuration = 0.2f;

        /// <summary>
        /// Seconds after an appear or disappear animation starts before the view's ShowEffect runs.
        /// </summary>
        [SerializeField]
        private float _showEffectDelay;
        [SerializeField]
        private float _hideEffectDelay;

        // 骰子动画的起点
        [SerializeField]
        private Transform _diceRepository;

        /// <summary>
        /// Layout sign. With 1 the dice run toward +x, with -1 they run toward -x. Any other value
        /// also scales the spacing.
        /// </summary>
        [SerializeField]
        private int _direction;

        private RoleEntity _roleEntity;
        private DiceRectArea _diceRectArea;
        private Transform _poolRoot;

        private PoolManager _poolManager;

        private Transform _effectRoot;
        public Transform EffectRoot { get { return _effectRoot; } }


        private void Awake()
        {
            var diceRectArea = transform.Find("DiceRectArea").GetComponent<RectTransform>();
            _effectRoot = diceRectArea;
            _diceRectArea = new DiceRectArea();
            _diceRectArea.Center = diceRectArea.position;
            var worldCorners = new Vector3[4];
            diceRectArea.GetWorldCorners(worldCorners);
            // Unity orders world corners bottom-left, top-left, top-right, bottom-right. Corner 0
            // to 1 is therefore the left edge, so `width` holds the vertical extent and `height`
            // the horizontal extent.
            var width = Vector3.Distance(worldCorners[0], worldCorners[1]);
            var height = Vector3.Distance(worldCorners[1], worldCorners[2]);
            // Size ends up as (horizontal, vertical).
            _diceRectArea.Size = new Vector2(height, width);
            // The horizontal extent is split into six slots; a 600-unit-wide area gives each dice
            // 100 units.
            _diceRectArea.DiceWidth = height / 6;
            // Parent for the pooled replenish fly-in animations.
            _poolRoot = transform.RecursiveFind("ObjectPool");
        }

        private void Start()
        {
            // BindDiceInfo, UnbindDiceInfo and the replenish animation all use this manager, so
            // they need Start to have run first.
            _poolManager = GameManagerEntry.GetManager<PoolManager>();
            // 解决编辑器上过场景UI错乱
            Observable.Timer(TimeSpan.FromSeconds(0.1f)).Subscribe(_ => 
            {
                // After 0.1 s, every direct child whose name contains "HandCard" is returned to
                // the pool.
                foreach (Transform child in transform)
                {
                    if (child.name.Contains("HandCard"))
                    {
                        _poolManager.Despawn(child);
                    }
                }
            });
        }

        public void SetRoleEntity(RoleEntity roleEntity)
        {
            _roleEntity = roleEntity;
        }

        public void ActivateInteractable(bool activate)
        {
            // Every dice in HandDices is expected to have a bound view.
            foreach (var dice in _roleEntity.HandDices)
            {
                dice.UIHandDice.Interactable = activate;
            }
        }

        private Coroutine AnimateHideDice(UIHandDiceInfo diceInfo)
        {
            return StartCoroutine(AnimateHideDiceCoroutine(diceInfo));
        }

        private Coroutine AnimateShowDice(UIHandDiceInfo diceInfo, bool showReplenish)
        {
            // Without a replenish animation the start and end positions are not used; with one,
            // the dice flies from the repository point to its own slot.
            return StartCoroutine(AnimateShowDiceCoroutine(diceInfo, showReplenish, _diceRepository.position, diceInfo.Root.position));
        }

        public IEnumerator AnimateHideDiceCoroutine(UIHandDiceInfo diceInfo)
        {
            Observable.Timer(TimeSpan.FromSeconds(_hideEffectDelay)).Subscribe(_ =>
            {
                diceInfo.ShowEffect();
            });
            var animator = diceInfo.Animator;
            // Update(0) applies the new state at once, and the frame wait plus the transition loop
            // ensure the state info read below describes Disappear.
            animator.Play("Disappear");
            animator.Update(0f);
            yield return null;
            while (animator.IsInTransition(0))
            {
                yield return null;
            }
            var stateInfo = animator.GetCurrentAnimatorStateInfo(0);
            // This is the time left in the current loop. For example, a length of 0.6 s at
            // normalizedTime 0.25 waits 0.45 s.
            var time = stateInfo.length * (1 - stateInfo.normalizedTime % 1);
            yield return new WaitForSeconds(time);
            // The view is hidden only after the animation has finished.
            diceInfo.Show(false);
        }

        private IEnumerator AnimateShowDiceCoroutine(UIHandDiceInfo diceInfo, bool showReplenish, Vector3 startPos, Vector3 endPos)
        {
            if (showReplenish)
            {
                // A pooled fly-in object travels from startPos to endPos over 0.5 s, easing in,
                // and the dice view appears only after it arrives.
                var replenishDiceAnimation = _poolManager.Spawn("ReplenishDiceAnimation", _poolRoot);
                replenishDiceAnimation.transform.position = startPos;
                yield return replenishDiceAnimation.transform.DOMove(endPos, 0.5f).SetEase(Ease.InCubic).WaitForCompletion();
            }

            diceInfo.Show(true);
            Observable.Timer(TimeSpan.FromSeconds(_showEffectDelay)).Subscribe(_ =>
            {
                diceInfo.ShowEffect();
            });
            var animator = diceInfo.Animator;
            animator.Play("Appear");
            animator.Update(0f);
            yield return null;
            while (animator.IsInTransition(0))
            {
                yield return null;
            }
            var stateInfo = animator.GetCurrentAnimatorStateInfo(0);
            var time = stateInfo.length * (1 - stateInfo.normalizedTime % 1);
            yield return new WaitForSeconds(time);
        }

        public void BindDiceInfo(DiceEntity diceEntity)
        {
            // The view is parented under this bar and linked both ways with the entity. It starts
            // hidden and is made visible later by a show animation or by UpdateDiceVisibility.
            var spawnDice = _poolManager.Spawn("HandCard", transform);
            var diceInfo = spawnDice.GetComponentInChildren<UIHandDiceInfo>();
            diceEntity.UIHandDice = diceInfo;
            diceInfo.DiceEntity = diceEntity;

            diceInfo.ShowImmediate(false);

            Debug.Log(string.Format("Bind:{0} to {1}", diceEntity.Id, diceEntity.UIHandDice.Root.name));
        }

        public void UnbindDiceInfo(DiceEntity diceEntity)
        {
            // The log runs before the links are cleared because it reads the view's name.
            Debug.Log(string.Format("Unbind:{0} to {1}", diceEntity.Id, diceEntity.UIHandDice.Root.name));
            _poolManager.Despawn(diceEntity.UIHandDice.Root);
            // The click handler and the back-reference are cleared so a pooled view reused later
            // carries no handlers or entity from this dice.
            diceEntity.UIHandDice.OnClick = null;
            diceEntity.UIHandDice.DiceEntity = null;
            diceEntity.UIHandDice = null;
        }

        /// <summary>
        /// 散牌后更新手牌UI
        /// </summary>
        public IEnumerator UpdateDiceUIForRepatriate()
        {
            // The list is copied and then cleared, so Adds queued while this coroutine waits are
            // kept for the next update. Remove and Destroy entries are left untouched here.
            var addDices = _roleEntity.HandDiceChangeCache[DiceChangeAction.Add].ToList();
            _roleEntity.HandDiceChangeCache[DiceChangeAction.Add].Clear();
            if (addDices.Count > 0)
            {
                RefreshDiceInfo();
                // 设置位置
                yield return UpdateDicePositionCoroutine();

                // 获取一颗骰子，播放动画
                var observable = Observable.Empty<Unit>();
                foreach (var dice in addDices)
                {
                    // Each returned dice flies from its site view to its hand slot. Merging the
                    // coroutines lets them all run at once, and the yield below waits for every
                    // one of them.
                    observable = Observable.Merge(observable, AnimateShowDiceCoroutine(dice.UIHandDice, true, dice.UISiteDice.Root.position, dice.UIHandDice.Root.position).ToObservable());
                }
                yield return observable.ToYieldInstruction<Unit>();
                addDices.Clear();
            }

            // Selection is unlocked even when nothing was added.
            _roleEntity.LockSelectDice = false;
        }

        public IEnumerator UpdateDiceUI(bool showReplenish, bool updatePosition)
        {
            Debug.Log("Update Hand Dice UI Start");
            // All three lists are snapshotted and then cleared before any yield, so changes queued
            // during the animations wait for the next call.
            var removeDices = _roleEntity.HandDiceChangeCache[DiceChangeAction.Remove].ToList();
            var addDices = _roleEntity.HandDiceChangeCache[DiceChangeAction.Add].ToList();
            var destroyDices = _roleEntity.HandDiceChangeCache[DiceChangeAction.Destroy].ToList();
            _roleEntity.HandDiceChangeCache[DiceChangeAction.Remove].Clear();
            _roleEntity.HandDiceChangeCache[DiceChangeAction.Add].Clear();
            _roleEntity.HandDiceChangeCache[DiceChangeAction.Destroy].Clear();

            // Destroyed dice are handled first and on their own, before the Remove and Add
            // branches below.
            if (destroyDices.Count != 0)
            {
                Coroutine animateDestroy = null;
                foreach (var dice in destroyDices)
                {
                    // An inactive animator is only logged, and the destroy animation is still
                    // requested.
                    if (!dice.UIHandDice.Animator.isActiveAndEnabled)
                    {
                        Debug.LogError("HandDice:" + dice.UIHandDice.Root.name + " is deactive");
                    }
                    animateDestroy = dice.UIHandDice.AnimateDestroy();
                }
                // Only the last destroy coroutine is awaited; all of them start in the same frame.
                yield return animateDestroy;
                yield return UpdateDicePositionCoroutine();
                foreach (var dice in destroyDices)
                {
                    // Views are unbound only after the reposition, so they stay in place while the
                    // other dice move.
                    UnbindDiceInfo(dice);
                }
                destroyDices.Clear();
            }

            // When both Remove and Add are present, removed views hide and unbind first. The
            // remaining and new dice are then refreshed and repositioned, and only after that do
            // the new ones appear.
            if (removeDices.Count != 0 && addDices.Count != 0)
            {
                Debug.LogWarning("has Remove and Add at same time");
                Coroutine hideCoroutine = null;
                foreach (var dice in removeDices)
                {
                    hideCoroutine = AnimateHideDice(dice.UIHandDice);
                }
                yield return hideCoroutine;
                foreach (var dice in removeDices)
                {
                    UnbindDiceInfo(dice);
                }
                RefreshDiceInfo();
                // 设置位置
                yield return UpdateDicePositionCoroutine();

                Coroutine showCoroutine = null;
                foreach (var dice in addDices)
                {
                    showCoroutine = AnimateShowDice(dice.UIHandDice, showReplenish);
                }
                yield return showCoroutine;
                // SetReady runs only after the appear animation has finished.
                addDices.ForEach(dice => dice.SetReady());
                removeDices.Clear();
            }
            else if (removeDices.Count > 0)
            {
                Coroutine coroutine = null;
                foreach (var dice in removeDices)
                {
                    coroutine = AnimateHideDice(dice.UIHandDice);
                }
                yield return coroutine;

                // The reposition can be skipped. The hidden views stay bound during it and are
                // unbound right after.
                if (updatePosition)
                {
                    yield return UpdateDicePositionCoroutine();
                }

                foreach (var dice in removeDices)
                {
                    UnbindDiceInfo(dice);
                }
                removeDices.Clear();
            }
            else if (addDices.Count > 0)
            {
                RefreshDiceInfo();
                // 设置位置
                yield return UpdateDicePositionCoroutine();

                // 获取一颗骰子，播放动画
                Coroutine coroutine = null;
                foreach (var dice in addDices)
                {
                    coroutine = AnimateShowDice(dice.UIHandDice, showReplenish);
                }
                yield return coroutine;
                addDices.ForEach(dice => dice.SetReady());
            }
            else
            {
                // When nothing changed, the views are only refreshed.
                RefreshDiceInfo();
            }

            ObservableYieldInstruction<Unit> act = null;
            foreach (var dice in addDices)
            {
                // OnCardDraw runs for every added dice, and only the last one is awaited. With no
                // added dice `act` stays null, so the yield only waits one frame.
                act = dice.OnCardDraw().ToYieldInstruction();
            }
            yield return act;

            addDices.Clear();
            // The role's dice selection is unlocked once the whole sequence has finished.
            _roleEntity.LockSelectDice = false;
            Debug.Log("Update Hand Dice UI End");
        }

        public void RefreshDiceInfo()
        {
            for (var i = 0; i < _roleEntity.HandDices.Count; ++i)
            {
                // Refreshes the views in HandDices order; each dice needs a bound view.
                _roleEntity.HandDices[i].UIHandDice.Refresh();
            }
        }

        /// <summary>
        /// 更新骰子位置
        /// </summary>
        public IEnumerator UpdateDicePositionCoroutine()
        {
            var diceEntities = _roleEntity.HandDices;
            // The slots are centred on Center.x. For example, with Center.x 0, DiceWidth 100, 3
            // dice and direction 1, the start is -150, and the dice go to -100, 0 and 100.
            var startPositionX = _diceRectArea.Center.x - _direction * _diceRectArea.DiceWidth * diceEntities.Count() * 0.5f;
            var nextPositions = new List<float>();
            for (var i = 0; i < diceEntities.Count(); ++i)
            {
                var positionX = startPositionX + _direction * (_diceRectArea.DiceWidth * i + _diceRectArea.DiceWidth * 0.5f);
                nextPositions.Add(positionX);
            }

            // With an empty hand no tween starts and the coroutine ends at once.
            if (diceEntities.Count() != 0)
            {
                Tweener tweeners = null;
                for (var i = 0; i < diceEntities.Count(); ++i)
                {
                    tweeners = diceEntities[i].UIHandDice.Root.DOMoveX(nextPositions[i], _UpdatePositionDuration);
                }
                // All tweens share one duration and start in the same frame, so waiting on the
                // last one covers all of them.
                yield return tweeners.WaitForCompletion();
            }
        }

        public void UpdateDiceVisibility()
        {
            var diceEntities = _roleEntity.HandDices;
            foreach (var dice in diceEntities)
            {
                // Shows every hand view at once, with no animation.
                dice.UIHandDice.ShowImmediate(true);
            }
        }
    }
}
