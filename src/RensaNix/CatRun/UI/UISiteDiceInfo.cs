/*
 * Drives one placed die's on-board display. The constructor wraps a prefab root and finds its
 * child parts once. After that, the icon, point text, progress ring, end light and highlight are
 * refreshed from the assigned DiceEntity. Assigning DiceEntity recolours the border, the icon and
 * both light particles by the entity's loader slot, and Refresh needs that entity to be set. Point
 * changes animate over one second through DOTween. Hiding runs as a coroutine on the MonoHelper
 * singleton, because this plain class cannot run coroutines itself.
 */
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Template;
using RensaNix.CatRun.Map.Battle.Particle;
using RensaNix.CatRun.Map.GameFramework.Pool;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;
using DG.Tweening;
using TMPro;
using UnityEngine;
using System.Collections.Generic;

namespace RensaNix.CatRun.UI
{
    public class UISiteDiceInfo
    {
        private Transform _root;
        private SpriteRenderer _imageHighlight;
        private SpriteRenderer _icon;
        private SpriteRenderer _pointPercentBar;
        private Transform _particleLightEnd;
        private Vector3 _lightEndPresetEulerAngles;
        private TextMeshProUGUI _textPoint;
        /// <summary>
        /// This scratch block is shared by every renderer this class touches. Each use first loads
        /// the renderer's current block, so values already set on that renderer are kept.
        /// </summary>
        private MaterialPropertyBlock _prop;
        private Animator _animator;
        private UITipsSiteDice _uiTipsSiteDice;
        private DiceEntity _diceEntity;
        private Transform _effectRoot;
        private int _index;
        /// <summary>
        /// Holds the last target point, not the value shown mid-tween. SetPoint compares against it
        /// to skip calls that bring no change.
        /// </summary>
        private int _currentPoint;
        private PoolManager _poolManager;

        private List<Renderer> _setColorRenderers;
        private ParticleSystem _lightStartParticle;
        private ParticleSystem _lightEndParticle;
        private ParticleSystem.MainModule _mainModule;

        /// <summary>
        /// Expects the root to hold children named HighLight, Icon, PercentBar, LightEnd, Effect,
        /// Border and DiceIcon, plus the two particle paths below. The tips component is bound back
        /// to this instance here.
        /// </summary>
        public UISiteDiceInfo(Transform root)
        {
            _root = root;

            _textPoint = _root.GetComponentInChildren<TextMeshProUGUI>();
            _imageHighlight = _root.RecursiveFind("HighLight").GetComponent<SpriteRenderer>();
            _animator = _root.GetComponentInChildren<Animator>();
            _uiTipsSiteDice = _root.GetComponentInChildren<UITipsSiteDice>();
            _uiTipsSiteDice.BindSiteDiceInfo(this);

            _icon = _root.RecursiveFind("Icon").GetComponent<SpriteRenderer>();
            _pointPercentBar = _root.RecursiveFind("PercentBar").GetComponent<SpriteRenderer>();
            _particleLightEnd = _root.RecursiveFind("LightEnd");
            
            // Stored so UpdateLightEnd can overwrite only the x angle and keep the prefab's y and
            // z angles.
            _lightEndPresetEulerAngles = _particleLightEnd.localEulerAngles;
            _effectRoot = _root.RecursiveFind("Effect");
            _prop = new MaterialPropertyBlock();

            _setColorRenderers = new List<Renderer>();
            _setColorRenderers.Add(_root.RecursiveFind("Border").GetComponent<MeshRenderer>());
            _setColorRenderers.Add(_root.RecursiveFind("DiceIcon").GetComponent<MeshRenderer>());

            _lightStartParticle = _root.RecursiveFind("dianshu_light/main").GetComponent<ParticleSystem>();
            _lightEndParticle = _root.RecursiveFind("LightEnd/main").GetComponent<ParticleSystem>();
        }
        
        public Animator Animator => _animator;
        public Transform EffectRoot => _effectRoot;

        public DiceEntity DiceEntity
        {
            get
            {
                return _diceEntity;
            }
            set
            {
                // A null value leaves the previous colours in place; only a non-null entity
                // triggers SetDiceColor.
                _diceEntity = value;
                if (_diceEntity!=null)
                {
                    SetDiceColor(_diceEntity.LoaderType);
                }
            }
        }

        public UITipsSiteDice UITipsSiteDice
        {
            get { return _uiTipsSiteDice; }
            set { _uiTipsSiteDice = value; }
        }

        public Transform Root { get => _root; set => _root = value; }
        public int Index { get => _index; set => _index = value; }

        /// <summary>
        /// Looked up on first use and cached afterwards.
        /// </summary>
        private PoolManager _PoolManager
        {
            get
            {
                if (_poolManager == null)
                {
                    _poolManager = GameManagerEntry.GetManager<PoolManager>();
                }
                return _poolManager;
            }
        }

        public void Refresh()
        {
            // Needs DiceEntity to be set. The highlight shows only when the runtime ability is
            // both castable and has an animation.
            BaseDiceAbility ability = _diceEntity.DiceAbility.RuntimeAbility;
            _icon.sprite = ability.Icon;
            SetPoint(_diceEntity.Point);

            HighLight(ability.IsCastable && ability.HasAnimation);
        }

        public void HighLight(bool enable)
        {
            // Checks activeSelf first, so SetActive is called only when the state actually
            // changes.
            if (enable)
            {
                if (!_imageHighlight.gameObject.activeSelf)
                {
                    _imageHighlight.gameObject.SetActive(true);
                }
            }
            else
            {
                if (_imageHighlight.gameObject.activeSelf)
                {
                    _imageHighlight.gameObject.SetActive(false);
                }
            }
        }

        public void PlayAnimation(string animation)
        {
            _animator.Play(animation);
        }

        public void ShowEffect()
        {
            _PoolManager.Spawn("SiteDiceEffect", _effectRoot);
        }

        public void ShowParticleToTotalPoint()
        {
            PoolManager poolManager = GameManagerEntry.GetManager<PoolManager>();
            var effect= poolManager.Spawn("SiteToTotalPoint", EffectRoot);
            var particleSystem = effect.GetComponent<ParticleSystem>();
            var emission = particleSystem.emission;
            // The emission rate is the die's point spread over the effect's duration, truncated
            // and then increased by one so it never falls to zero. For example, point 7 with a 2 s
            // duration gives 3.5, truncated to 3, then 4 particles per second.
            int maxNumber=(int)(DiceEntity.Point / particleSystem.main.duration) ;
            maxNumber++;
            emission.rateOverTime = new ParticleSystem.MinMaxCurve(maxNumber);
            var particleScattering = effect.GetComponentInChildren<ParticleScattering>();
            // The particles are steered toward the owner's total-point text.
            particleScattering.TargetTrans = DiceEntity.Owner.UIForm.TextTotalPoint.Root;
        }

        public Coroutine PlayAnimation(string animation, AnimationHelper.OnAnimationComplete onAnimationComplete)
        {
            return _animator.PlayAnimation(animation, onAnimationComplete);
        }

        public Coroutine PlayCastAnimation()
        {
            // The highlight turns off only once the Cast animation completes.
            return _animator.PlayAnimation("Cast", () =>
            {
                HighLight(false);
            });
        }

        public Coroutine PlayUnhighlight()
        {
            return _animator.PlayAnimation("Unhighlight", () =>
            {
                HighLight(false);
            });
        }

        public bool IsVisible()
        {
            return _root.gameObject.activeSelf;
        }

        /// <summary>
        /// 设置骰子点数
        /// </summary>
        private void SetPoint(int point)
        {
            // Equal points return early, so a running count-up is not restarted.
            if (_currentPoint == point)
            {
                return;
            }

            // tmp holds the old point. It is both the start of the count-up and the captured value
            // that the tween writes back into.
            var tmp = _currentPoint;
            _currentPoint = point;

            UpdatePointText(tmp);
            // Both tweens below carry _textPoint as their id, so this kill stops any previous text
            // and ring tweens before the new ones start.
            _textPoint.DOKill();
            DOTween.To(() => tmp,
                value =>
                {
                    tmp = value;
                    UpdatePointText(tmp);
                },
                point, 1f).SetEase(Ease.OutCubic).SetId(_textPoint);

            // The ring and end light start from the old point's fraction. Going from 2 to 5 with
            // MaxPoint 10 moves the bar from 0.2 to 0.5 and the end light's x angle from -72 to
            // -180 degrees.
            float percent = GetPercent(tmp);
            UpdatePercentBar(percent);
            UpdateLightEnd(percent);

            DOTween.To(() => percent,
                value =>
                {
                    percent = value;
                    UpdatePercentBar(percent);
                    UpdateLightEnd(percent);
                },
                GetPercent(point), 1f).SetEase(Ease.OutCubic).SetId(_textPoint);
        }

        private void UpdatePercentBar(float percent)
        {
            _pointPercentBar.GetPropertyBlock(_prop);
            _prop.SetFloat("_line", percent);
            _pointPercentBar.SetPropertyBlock(_prop);
        }

        private void UpdateLightEnd(float percent)
        {
            Vector3 euler = _lightEndPresetEulerAngles;
            // Percent maps linearly to a negative x rotation: 0.25 gives -90 degrees, and 1 gives
            // a full -360 turn.
            euler.x = -percent * 360;
            _particleLightEnd.localRotation = Quaternion.Euler(euler);
        }

        private void UpdatePointText(int point)
        {
            _textPoint.text = "" + point;
        }

        private float GetPercent(int point)
        {
            // Uses float division, so a point of 3 with MaxPoint 4 gives 0.75.
            return point / (float)_diceEntity.MaxPoint;
        }

        public void Reset()
        {
            // Clears the stored point so the next SetPoint counts up from zero. The point text is
            // not touched here.
            _currentPoint = 0;
            UpdatePercentBar(0);
            UpdateLightEnd(0);
        }

        public Coroutine AnimateDestroy()
        {
            HighLight(false);
            // The die is hidden through Show(false) only after the Destroy animation completes.
            return _animator.PlayAnimation("Destroy", () =>
            {
                Show(false);
            });
        }

        public void Show(bool visible)
        {
            // Showing takes effect at once, while hiding waits one fixed update inside
            // ShowCoroutine. ShowImmediate switches the object in both directions without waiting.
            SingletonBehaviour<MonoHelper>.Instance.StartCoroutine(ShowCoroutine(visible));
        }

        public void ShowImmediate(bool visible)
        {
            // XOR is true only when the current and wanted visibility differ, so repeated calls do
            // nothing.
            if (IsVisible() ^ visible)
            {
                _root.gameObject.SetActive(visible);
            }
        }

        private System.Collections.IEnumerator ShowCoroutine(bool visible)
        {
            if (IsVisible() ^ visible)
            {
                if (!visible)
                {
                    // Before the object is hidden, the die is unhighlighted, its point is reset
                    // and its animator is forced to Idle.
                    HighLight(false);
                    Reset();
                    // Switching to unscaled time, crossfading with zero length and calling
                    // Update(0) apply the Idle state right away. Normal update mode is restored
                    // after one fixed update, before the object is disabled.
                    Animator.updateMode = AnimatorUpdateMode.UnscaledTime;
                    Animator.CrossFadeInFixedTime("Idle", 0);
                    Animator.Update(0);
                    yield return new WaitForFixedUpdate();
                    Animator.updateMode = AnimatorUpdateMode.Normal;
                }
                _root.gameObject.SetActive(visible);
            }
        }


        private void SetDiceColor(DiceLoaderType type)
        {
            BattleConfig battleConfig = GameManagerEntry.GetManager<BattleConfig>();
            // Only the four slots are coloured. Any other value leaves the renderers' switches
            // unchanged and sets both light particles to black.
            Color color=Color.black;
            switch (type)
            {
                // Each slot sets its own pattern of the three shader switches on Border and
                // DiceIcon: First turns on only _switch2, Second only _switch1, Thrid none, and
                // Fourth only _switch3.
                case DiceLoaderType.First:
                    _setColorRenderers.ForEach(renderer =>
                    {
                        renderer.GetPropertyBlock(_prop);
                        _prop.SetFloat("_switch1", 0);
                        _prop.SetFloat("_switch2", 1);
                        _prop.SetFloat("_switch3", 0);
                        renderer.SetPropertyBlock(_prop);
                    });
                    // CardParticleColors is indexed 0 to 3 by slot, so it needs at least four
                    // entries.
                    color = battleConfig.CardParticleColors[0];
                    break;
                case DiceLoaderType.Second:
                    _setColorRenderers.ForEach(renderer =>
                    {
                        renderer.GetPropertyBlock(_prop);
                        _prop.SetFloat("_switch1", 1);
                        _prop.SetFloat("_switch2", 0);
                        _prop.SetFloat("_switch3", 0);
                        renderer.SetPropertyBlock(_prop);
                    });
                    color = battleConfig.CardParticleColors[1];
                    break;
                case DiceLoaderType.Thrid:
                    _setColorRenderers.ForEach(renderer =>
                    {
                        renderer.GetPropertyBlock(_prop);
                        _prop.SetFloat("_switch1", 0);
                        _prop.SetFloat("_switch2", 0);
                        _prop.SetFloat("_switch3", 0);
                        renderer.SetPropertyBlock(_prop);
                    });
                    color = battleConfig.CardParticleColors[2];
                    break;
                case DiceLoaderType.Fourth:
                    _setColorRenderers.ForEach(renderer =>
                    {
                        renderer.GetPropertyBlock(_prop);
                        _prop.SetFloat("_switch1", 0);
                        _prop.SetFloat("_switch2", 0);
                        _prop.SetFloat("_switch3", 1);
                        renderer.SetPropertyBlock(_prop);
                    });
                    color = battleConfig.CardParticleColors[3];
                    break;
                default:
                    break;
            }

            // MainModule is a struct wrapper over the particle system, so writing startColor
            // through the copy still changes the system; the field is simply reused.
            _mainModule = _lightStartParticle.main;
            _mainModule.startColor = color;

            _mainModule = _lightEndParticle.main;
            _mainModule.startColor = color;
        }
    }
}
