/*
 * Shows floating heal and damage numbers for a role and plays its death animations. ShowEffect
 * pushes each event into one of two subjects by type. While the component is enabled, each subject
 * is subscribed through MinInterval, at 0.5 s for normal events and 1 s for other types. Events
 * sent while it is disabled have no subscriber and are lost. The subjects live from Awake to
 * OnDestroy.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using RensaNix.CatRun.Map.GameFramework.Pool;
using UniRx;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;
using Random = UnityEngine.Random;


namespace RensaNix.CatRun.UI
{
    public class UIFormHud : MonoBehaviour
    {
        public enum HudEffectType
        {
            Normal,
            Fatigue // 疲劳
        }

        [SerializeField] private Animator _animator;

        private RoleEntity _roleEntity;

        private Subject<ShowEffectEvent> _showNormalSubject;
        private Subject<ShowEffectEvent> _showSpecialSubject;

        PoolManager _poolManager;

        private class ShowEffectEvent
        {
            public int Effect;
            public bool IsCrit;
            public HudEffectType Type;
        }

        IDisposable _normalSubscriber;
        IDisposable _specialSubscriber;

        void Awake()
        {
            _showNormalSubject = new Subject<ShowEffectEvent>();
            _showSpecialSubject = new Subject<ShowEffectEvent>();
        }

        void OnEnable()
        {
            // Subscriptions are created here and disposed in OnDisable, so re-enabling the
            // component subscribes again.
            _normalSubscriber = _showNormalSubject.MinInterval(TimeSpan.FromSeconds(.5f)).Subscribe(ShowEffectImmediate);
            _specialSubscriber =
                _showSpecialSubject.MinInterval(TimeSpan.FromSeconds(1f)).Subscribe(ShowEffectImmediate);
        }

        void OnDisable()
        {
            _normalSubscriber.Dispose();
            _specialSubscriber.Dispose();
        }

        void Start()
        {
            // Fetched in Start, so ShowEffectImmediate needs Start to have run first.
            _poolManager = GameManagerEntry.GetManager<PoolManager>();
        }

        void OnDestroy()
        {
            _showNormalSubject.Dispose();
            _showSpecialSubject.Dispose();
        }

        public void SetRoleEntity(RoleEntity roleEntity)
        {
            _roleEntity = roleEntity;
        }

        public void ShowEffect(int effect, bool isCrit, HudEffectType type)
        {
            var effectEvent = new ShowEffectEvent()
            {
                Effect = effect,
                IsCrit = isCrit,
                Type = type
            };

            if (type == HudEffectType.Normal)
            {
                _showNormalSubject.OnNext(effectEvent);
            }
            else
            {
                _showSpecialSubject.OnNext(effectEvent);
            }
        }

        private void ShowEffectImmediate(ShowEffectEvent effectEvent)
        {
            string tipsKey = null;

            // A positive value is always a heal, whatever its type. Zero or below picks crit or
            // normal damage for Normal and fatigue for any other type; for example, -12 Fatigue
            // gives FatigueDamageTips.
            if (effectEvent.Effect > 0)
            {
                tipsKey = "NormalHealTips";
            }
            else if (effectEvent.Type == HudEffectType.Normal)
            {
                tipsKey = effectEvent.IsCrit ? "CritDamageTips" : "NormalDamageTips";
            }
            else
            {
                tipsKey = "FatigueDamageTips";
            }

            // Spawned as a child of this HUD's transform.
            var tips = _poolManager.Spawn(tipsKey, transform);
            var text = tips.GetComponentInChildren<TMPro.TextMeshProUGUI>();

            // With this format, 15 becomes "+15", -12 becomes "-12", and 0 becomes "0".
            text.text = effectEvent.Effect.ToString("+0;-0;0");
        }
        
        public Coroutine PlayDieAnimation(AnimationHelper.OnAnimationComplete onComplete)
        {
            return _animator.PlayAnimation("Die", onComplete);
        }

        public void PlayIdleAnima()
        {
            _animator.Play("DieIdle");
        }
    }
}
