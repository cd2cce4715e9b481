/*
 * Drives one role's on-screen dice row. Awake turns each child named "SiteDice…" into a free slot
 * info and records its position as a preset slot. Binding moves infos between the free and in-use
 * lists as dice enter or leave. AnimateUpdateUI drains the role's change cache and plays destroy,
 * then show or hide, animations. It calls back to refresh the total point, then slides dice along
 * preset positions to their site index. SetRoleEntity must run before any refresh or animation
 * method, since they all read _roleEntity.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UniRx;
using UnityEngine;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    public class UISiteDiceShowBar : MonoBehaviour
    {
        /// <summary>
        /// Seconds between starting the appear or disappear animation and firing the dice's effect.
        /// </summary>
        [SerializeField] private float _showEffectDelay;
        [SerializeField] private float _hideEffectDelay;

        // _siteDiceInfos 正在使用的骰子
        private List<UISiteDiceInfo> _siteDiceInfos;

        // 过期缓存区
        private List<UISiteDiceInfo> _unusedSiteDiceInfos;

        // 所属角色
        private RoleEntity _roleEntity;

        // 预设骰子位置
        private List<Vector3> _presetDicePosition;

        // 对象池
        private Transform _poolRoot;

        /// <summary>
        /// 生成的骰子Prefab平时置于此处，方便复用
        /// </summary>
        public Transform PoolRoot => _poolRoot;

        /// <summary>
        /// Both lists are returned directly, so callers that change them change the bar's state.
        /// </summary>
        public List<UISiteDiceInfo> SiteDiceInfos => _siteDiceInfos;
        public List<UISiteDiceInfo> UnusedSiteDiceInfos => _unusedSiteDiceInfos;

        private void Awake()
        {
            _siteDiceInfos = new List<UISiteDiceInfo>();
            _unusedSiteDiceInfos = new List<UISiteDiceInfo>();
            _presetDicePosition = new List<Vector3>();
            // Only direct children are scanned; their order sets the slot order, so
            // _presetDicePosition[i] is slot i.
            foreach (Transform t in transform)
            {
                if (!(t.name.Contains("SiteDice")))
                {
                    continue;
                }

                var info = new UISiteDiceInfo(t);
                _unusedSiteDiceInfos.Add(info);
                _presetDicePosition.Add(t.position);
            }

            _poolRoot = transform.RecursiveFind("ObjectPool");
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="roleEntity"></param>
        public void SetRoleEntity(RoleEntity roleEntity)
        {
            _roleEntity = roleEntity;
            // Only free infos are visited, so every info gets the role only while none is bound,
            // as right after Awake.
            foreach (var diceInfo in _unusedSiteDiceInfos)
            {
                diceInfo.UITipsSiteDice.Role = roleEntity; //用于显示规则
                diceInfo.UITipsSiteDice.enabled = true;
            }
        }

        /// <summary>
        /// 解绑骰子信息
        /// </summary>
        /// <param name="diceEntity"></param>
        public void UnbindDiceInfo(DiceEntity diceEntity)
        {
            // Returns the info to the free list without hiding it or clearing the dice entity's
            // reference.
            _unusedSiteDiceInfos.Add(diceEntity.UISiteDice);
            _siteDiceInfos.Remove(diceEntity.UISiteDice);
        }

        /// <summary>
        /// 绑定骰子信息
        /// </summary>
        /// <param name="diceEntity"></param>
        public void BindDiceInfo(DiceEntity diceEntity)
        {
            // Takes the first free info; with no free info left, indexing throws
            // ArgumentOutOfRangeException.
            diceEntity.UISiteDice = _unusedSiteDiceInfos[0]; // 赋骰子信息，由于使用List定位，Index应同时指定
            // Index records the slot the info currently occupies; UpdateDicePositionCoroutine uses
            // it as the start of the slide path.
            diceEntity.UISiteDice.Index = diceEntity.SiteIndex;
            _siteDiceInfos.Add(diceEntity.UISiteDice);
            _unusedSiteDiceInfos.Remove(diceEntity.UISiteDice);
            diceEntity.UISiteDice.Reset();
        }

        /// <summary>
        /// 刷新骰子信息
        /// </summary>
        private void RefreshDiceInfo()
        {
            // Every die in SiteDices must already be bound, since its UISiteDice is used directly.
            for (int i = 0; i < _roleEntity.SiteDices.Count; i++)
            {
                var diceEntity = _roleEntity.SiteDices[i];
                diceEntity.UISiteDice.Refresh();
            }
        }

        /// <summary>
        /// 清空骰界面
        /// </summary>
        public void ClearAllBinding()
        {
            // Only the lists change; dice entities keep their references, and nothing is hidden.
            _unusedSiteDiceInfos.AddRange(_siteDiceInfos);
            _siteDiceInfos.Clear();
        }

        /// <summary>
        /// 播骰子动画时更新骰界面
        /// 动画显示/隐藏堆放速度(位置)
        /// </summary>
        public IEnumerator AnimateUpdateUI(Action updateTotalPointAction)
        {
            // Each bucket is copied before clearing, so the lists below stay intact while new
            // changes can gather in the cache.
            var addDices = _roleEntity.SiteDiceChangeCache[DiceChangeAction.Add].ToList();
            var removeDices = _roleEntity.SiteDiceChangeCache[DiceChangeAction.Remove].ToList();
            var destroyDices = _roleEntity.SiteDiceChangeCache[DiceChangeAction.Destroy].ToList();
            _roleEntity.SiteDiceChangeCache[DiceChangeAction.Add].Clear();
            _roleEntity.SiteDiceChangeCache[DiceChangeAction.Remove].Clear();
            _roleEntity.SiteDiceChangeCache[DiceChangeAction.Destroy].Clear();

            // 骰子加和减 (理论上不会出现这种情况)
            if (addDices.Count != 0 && removeDices.Count != 0)
            {
                // The caches are already cleared, so this batch is dropped, and neither animations
                // nor the callback run.
                Debug.LogError("Error, check situation");
                yield break;
            }
            
            // 骰子销毁
            if (destroyDices.Count != 0)
            {
                // Destroy animations run together, but only the last one started is awaited.
                Coroutine thisCoroutine = null;

                foreach (var diceEntity in destroyDices)
                {
                    thisCoroutine = diceEntity.UISiteDice.AnimateDestroy();
                }
                yield return thisCoroutine;
                // The total updates once the destroy animation ends, before the survivors slide
                // into the gaps.
                updateTotalPointAction.Invoke();

                yield return StartCoroutine(UpdateDicePositionCoroutine());
                destroyDices.Clear();
            }

            // 显示骰子
            if (addDices.Count != 0)
            {
                // Existing dice slide first, then infos refresh, then every new die's appear
                // animation starts in parallel.
                yield return StartCoroutine(UpdateDicePositionCoroutine());
                RefreshDiceInfo();

                Coroutine thisCoroutine = null;
                foreach (var diceEntity in addDices)
                {
                    thisCoroutine = StartCoroutine(AnimateShowDiceCoroutine(diceEntity.UISiteDice));
                }

                // A UniRx timer fires the total update 0.6 s after the appear animations start, so
                // the total changes mid-animation.
                Observable.Timer(TimeSpan.FromSeconds(0.6f)).Subscribe(_ =>
                {
                    updateTotalPointAction.Invoke();
                });
                // Waits only on the last appear coroutine started.
                yield return thisCoroutine;
            }
            // 减少骰子
            else if (removeDices.Count != 0)
            {
                Coroutine thisCoroutine = null;
                foreach (var diceEntity in removeDices)
                {
                    // Already hidden dice get no disappear animation; if all are hidden,
                    // thisCoroutine stays null and the yield waits one frame.
                    if (!diceEntity.UISiteDice.IsVisible())
                    {
                        continue;
                    }

                    thisCoroutine = StartCoroutine(AnimateHideDiceCoroutine(diceEntity.UISiteDice));
                }
                yield return thisCoroutine;
                updateTotalPointAction.Invoke();
                yield return StartCoroutine(UpdateDicePositionCoroutine());
            }
            else
            {
                // Also reached after a destroy-only batch, in which case updateTotalPointAction
                // runs a second time.
                RefreshDiceInfo();
                updateTotalPointAction.Invoke();
            }
        }

        /// <summary>
        /// Shows the die, starts its particle, schedules the delayed effect, and waits for "Appear"
        /// to finish.
        /// </summary>
        private IEnumerator AnimateShowDiceCoroutine(UISiteDiceInfo diceInfo)
        {
            diceInfo.Show(true);
            diceInfo.ShowParticleToTotalPoint();
            Observable.Timer(TimeSpan.FromSeconds(_showEffectDelay)).Subscribe(_ => diceInfo.ShowEffect());
            var motor = diceInfo.Animator;
            motor.Play("Appear");
            // Update(0) applies the Play right away, so the state query after the transition sees
            // "Appear".
            motor.Update(0);
            yield return null;

            while (motor.IsInTransition(0))
            {
                yield return null;
            }

            var stateInfo = motor.GetCurrentAnimatorStateInfo(0);
            // Remaining time of the current cycle; for a 0.5 s clip at normalized time 0.4, this
            // waits 0.3 s. The % 1 handles looping clips past 1.
            var time = stateInfo.length * (1 - (stateInfo.normalizedTime % 1)); // 剩余动画时间
            yield return new WaitForSeconds(time); // 等待
        }

        /// <summary>
        /// 播放骰子隐藏动画，结束后隐藏骰子
        /// </summary>
        public IEnumerator AnimateHideDiceCoroutine(UISiteDiceInfo siteDiceInfo)
        {
            // Same wait as the appear coroutine, but the die is hidden only once "Disappear" has
            // played out.
            Observable.Timer(TimeSpan.FromSeconds(_hideEffectDelay)).Subscribe(_ => siteDiceInfo.ShowEffect());
            var motor = siteDiceInfo.Animator;
            motor.Play("Disappear");
            motor.Update(0);
            yield return null;
            while (motor.IsInTransition(0))
            {
                yield return null;
            }

            var stateInfo = motor.GetCurrentAnimatorStateInfo(0);
            var time = stateInfo.length * (1 - (stateInfo.normalizedTime % 1)); // 剩余动画时间
            yield return new WaitForSeconds(time); // 等待
            siteDiceInfo.Show(false);
            yield return null;
        }

        /// <summary>
        /// Snaps die i to preset i by list position, ignoring SiteIndex; SiteDices must not
        /// outnumber the presets.
        /// </summary>
        private void UpdateDicePositionByPreset()
        {
            for (int i = 0; i < _roleEntity.SiteDices.Count; i++)
            {
                var diceEntity = _roleEntity.SiteDices[i];
                diceEntity.UISiteDice.Root.position = _presetDicePosition[i];
                diceEntity.UISiteDice.Show(true);
            }
        }

        /// <summary>
        /// Builds each die's path from the presets between SiteIndex and its old Index, appends its
        /// current position, then reverses it. For SiteIndex 1 and Index 3, the path is current,
        /// p3, p2, p1. Index − SiteIndex + 1 must not be negative, or GetRange throws.
        /// </summary>
        private IEnumerator UpdateDicePositionCoroutine()
        {
            var siteDices = _roleEntity.SiteDices;
            // With no dice, tweener would stay null, so the wait is skipped.
            if (siteDices.Count != 0)
            {
                Tweener tweener = null;
                for (int i = 0; i < siteDices.Count; i++)
                {
                    var diceEntity = siteDices[i];
                    var pathPoints = _presetDicePosition.GetRange(diceEntity.SiteIndex,
                        diceEntity.UISiteDice.Index - diceEntity.SiteIndex + 1);
                    pathPoints.Add(diceEntity.UISiteDice.Root.position);
                    pathPoints.Reverse();
                    // Index is updated only after the path is built from its old value.
                    diceEntity.UISiteDice.Index = diceEntity.SiteIndex;
                    tweener = diceEntity.UISiteDice.Root.DOPath(pathPoints.ToArray(), 0.2f, PathType.CatmullRom, PathMode.Ignore);
                }

                // All tweens last 0.2 s and start in the same frame, so waiting on the last one
                // covers them all.
                yield return tweener.WaitForCompletion();
            }
        }

        /// <summary>
        /// 游戏界面初始化 直接更新骰界面
        /// </summary>
        public void UpdateUIImmediate()
        {
            // Setup path with no animation: refresh, snap to presets, hide free infos, and discard
            // pending changes so AnimateUpdateUI cannot replay them.
            RefreshDiceInfo();
            UpdateDicePositionByPreset();
            foreach (var diceInfo in _unusedSiteDiceInfos)
            {
                diceInfo.Show(false);
            }

            foreach (var keyValue in _roleEntity.SiteDiceChangeCache)
            {
                keyValue.Value.Clear();
            }
        }

        /// <summary>
        /// Sets visibility from list membership alone, without animation.
        /// </summary>
        public void UpdateDiceVisibility()
        {
            foreach (var diceInfo in _siteDiceInfos)
            {
                diceInfo.ShowImmediate(true);
            }

            foreach (var diceInfo in _unusedSiteDiceInfos)
            {
                diceInfo.ShowImmediate(false);
            }
        }
    }
}
