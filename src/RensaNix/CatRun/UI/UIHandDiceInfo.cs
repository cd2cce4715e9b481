/*
 * Drives one clickable dice in the hand. Init, called from Awake, looks up child nodes by name,
 * and every other method relies on those references. Assigning DiceEntity makes the dice
 * interactable again and recolors its material switches and light particles by loader type, and
 * Refresh pulls the icon, max point and castable highlight from the entity. Hiding runs as a
 * coroutine that resets the animator to Idle before it deactivates the visual node, while
 * _visibleRequest lets a later show request cancel a hide that is still waiting. Pooling callbacks
 * clear the highlights on spawn and restore visibility on despawn.
 */
using System;
using UnityEngine;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.Map.GameFramework.Pool;
using RensaNix.CatRun.GameFramework.Audio;
using RensaNix.CatRun.Utility;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.GameFramework;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Data;
using RensaNix.CatRun.GameFramework.Define;
using RensaNix.CatRun.GameFramework.Template;
using RensaNix.CatRun.Manager;
namespace RensaNix.CatRun.UI
{
    /// <summary>
    /// 手牌中 可点击的骰子
    /// </summary>
    public class UIHandDiceInfo : MonoBehaviour,IPointerEnterHandler, IPointerExitHandler,RensaNix.CatRun.Map.GameFramework.Pool.IPoolCallback
    {
        private SpriteRenderer _imageHighlight;     
        private SpriteRenderer _imageHighlightAbility;
        private SpriteRenderer _icon;
        private UITipsHandDice _uiTipsHandDice;
        /// <summary>
        /// Created in Init but never used for rendering here, because SetDiceColor writes through
        /// each renderer's material.
        /// </summary>
        private MaterialPropertyBlock _prop;
        /// <summary>
        /// 绑定的骰子实体
        /// </summary>
        private DiceEntity _diceEntity;
        
        private Transform _effectRoot;

        /// <summary>
        /// 表现节点
        /// </summary>
        private GameObject _visibleObject;
        /// <summary>
        /// 最后一次请求的显隐, 等待中的隐藏以它为准
        /// </summary>
        private bool _visibleRequest;
        /// <summary>
        /// 对象池管理器
        /// </summary>
        private PoolManager _poolManager;            

        /// <summary>
        /// Holds the three renderers whose material switch floats SetDiceColor sets: Border,
        /// DiceIcon and MaxPoint.
        /// </summary>
        private List<Renderer> _setColorRenderers;

        private ParticleSystem _lightParticleSystem;
        /// <summary>
        /// Stored because ParticleSystem.MainModule is a struct, and its setters act on the
        /// particle system it was read from.
        /// </summary>
        private ParticleSystem.MainModule _mainModule;

        /// <summary>
        /// Returns whether the click was used; OnTap turns Interactable off when it returns true.
        /// </summary>
        public Func<bool> OnClick;

        /// <summary>
        /// 是否可交互
        /// </summary>
        public bool Interactable;

        /// <summary>
        /// 骰子实体
        /// </summary>
        public DiceEntity DiceEntity {
            get {
                return _diceEntity;
            }
            set
            {
                _diceEntity = value;
                // Assigning null only stores it and leaves Interactable and the colors as they
                // were. A non-null dice re-enables clicks and needs Init to have run, since
                // SetDiceColor uses the renderers that Init found.
                if(_diceEntity != null)
                {
                    Interactable = true;
                    SetDiceColor(_diceEntity.LoaderType);
                }
            }
        }

        /// <summary>
        /// 骰子能力图标
        /// </summary>
        public MeshRenderer AbilityIcon { get; private set; }

        /// <summary>
        /// 最大点数显示文本
        /// </summary>
        public TMPro.TextMeshProUGUI TextMaxPoint { get; private set; }

        /// <summary>
        /// 自身节点
        /// </summary>
        public Transform Root {
            get {
                return transform;
            }
        }

        /// <summary>
        /// 特效节点
        /// </summary>
        public Transform EffectRoot
        {
            get
            {
                return _effectRoot;
            }
        }

        /// <summary>
        /// 动画器
        /// </summary>
        public Animator Animator { get; set; }

        public UITipsHandDice UITipsHandDice
        {
            get
            {
                return _uiTipsHandDice;
            }
        }

        /// <summary>
        /// 对象池管理器
        /// </summary>
        private PoolManager _PoolManager
        {
            get
            {
                // Fetched on first use and cached, so only ShowEffect triggers the lookup.
                if(_poolManager == null)
                {
                    _poolManager = GameManagerEntry.GetManager<PoolManager>();
                }
                return _poolManager;
            }
        }

        private void Awake()
        {
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // The first child is treated as the visual node, and Show and IsVisible toggle and
            // read this node, not the root.
            _visibleObject = Root.GetChild(0).gameObject;
            AbilityIcon = Root.RecursiveFind("DiceIcon").GetComponent<MeshRenderer>();
            TextMaxPoint = Root.RecursiveFind("MaxPoint").GetComponentInChildren<TMPro.TextMeshProUGUI>();
            Animator = GetComponentInChildren<Animator>();
            _uiTipsHandDice = GetComponentInChildren<UITipsHandDice>();
            // The tips component is optional here, yet ShowImmediate uses it without a null check,
            // so prefabs used with Show need one.
            if(_uiTipsHandDice != null)
            {
                _uiTipsHandDice.BindUIDiceInfo(this);
            }
            _imageHighlight = Root.RecursiveFind("HighLight").GetComponent<SpriteRenderer>();
            _icon = Root.RecursiveFind("Icon").GetComponent<SpriteRenderer>();
            _imageHighlightAbility = Root.RecursiveFind("HighLight2").GetComponent<SpriteRenderer>();
            _effectRoot = Root.RecursiveFind("Effect");

            _setColorRenderers = new List<Renderer>();
            _setColorRenderers.Add(Root.RecursiveFind("Border").GetComponent<MeshRenderer>());
            _setColorRenderers.Add(Root.RecursiveFind("DiceIcon").GetComponent<MeshRenderer>());
            _setColorRenderers.Add(Root.RecursiveFind("MaxPoint").GetComponent<MeshRenderer>());
            _prop = new MaterialPropertyBlock();


            // The light particle system is taken from a nested path, and SetDiceColor writes its
            // start color.
            _lightParticleSystem = Root.RecursiveFind("dianshu_light/main").GetComponent<ParticleSystem>();
        }

        /// <summary>
        /// 刷新视图
        /// </summary>
        public void Refresh()
        {
            // Expects DiceEntity to be set already, since every line reads from it.
            _icon.sprite = _diceEntity.DiceAbility.RuntimeAbility.Icon;

            TextMaxPoint.text = _diceEntity.MaxPoint.ToString();

            SetDiceColor(_diceEntity.LoaderType);

            // The second highlight follows whether the dice's runtime ability can be cast.
            HighlightAbility(_diceEntity.DiceAbility.RuntimeAbility.IsCastable);
        }

        /// <summary>
        /// 高亮
        /// </summary>
        /// <param name="enable"></param>
        public void HighLight(bool enable)
        {
            if (enable)
            {
                // The active state is checked first, so repeated pointer events do not call
                // SetActive again.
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

        /// <summary>
        /// 能力高亮
        /// </summary>
        /// <param name="visible"></param>
        public void HighlightAbility(bool visible)
        {
            _imageHighlightAbility.gameObject.SetActive(visible);
        }

        public void PlayAnimation(string animation)
        {
            Animator.Play(animation);
        }

        public Coroutine AnimateDestroy()
        {
            HighLight(false);
            // Turns off the hover highlight, then plays the Destroy animation with a callback that
            // hides the dice through Show(false), so the hide goes through the same cancellable
            // coroutine.
            return Animator.PlayAnimation("Destroy", () =>
            {
                Show(false);
            });
        }

        /// <summary>
        /// 显示隐藏
        /// </summary>
        /// <param name="visible"></param>
        public void Show(bool visible)
        {
            // The request is recorded before the coroutine starts, so a hide that is already
            // waiting can compare against the newest request.
            _visibleRequest = visible;
            // Runs on MonoHelper.Instance rather than this component, so the coroutine does not
            // depend on this object being able to start coroutines itself.
            MonoHelper.Instance.StartCoroutine(ShowCoroutine(visible));
        }

        /// <summary>
        /// 立刻显示或隐藏
        /// </summary>
        /// <param name="visible"></param>
        public void ShowImmediate(bool visible)
        {
            _visibleRequest = visible;
            _visibleObject.SetActive(visible);
            // The tips component is enabled only while the dice is shown, so hidden dice do not
            // handle tips.
            _uiTipsHandDice.enabled = visible;
        }

        public bool IsVisible()
        {
            return _visibleObject.activeSelf;
        }

        /// <summary>
        /// 执行显示或关闭
        /// </summary>
        /// <param name="visible"></param>
        /// <returns></returns>
        private System.Collections.IEnumerator ShowCoroutine(bool visible)
        {          
            // The XOR lets the coroutine act only when the requested state differs from the active
            // state of the visual node; a show while already shown does nothing.
            if(IsVisible() ^ visible)
            {
                if(visible == false)
                {
                    HighLight(false);
                    // The animator is switched to physics timing, cross-faded to Idle with zero
                    // duration and updated by zero, so it is snapped to Idle before the node is
                    // disabled. After one fixed step it goes back to Normal.
                    Animator.updateMode = AnimatorUpdateMode.AnimatePhysics;
                    Animator.CrossFadeInFixedTime("Idle", 0);
                    Animator.Update(0);
                    yield return new WaitForFixedUpdate();
                    Animator.updateMode = AnimatorUpdateMode.Normal;
                    // 等待期间又请求了显示时, 不再隐藏
                    if (_visibleRequest != visible) yield break;
                }
                ShowImmediate(visible);
            }      
        }

        /// <summary>
        /// 播放表现特效
        /// </summary>
        public void ShowEffect()
        {
            // Spawns the pooled effect under the effect node, so it follows the dice.
            _PoolManager.Spawn("HandDiceEffect", _effectRoot); 
        }

        #region 表现
        private void SetDiceColor(DiceLoaderType type)
        {
            BattleConfig battleConfig = GameManagerEntry.GetManager<BattleConfig>();      
            // Stays black for any loader type the switch does not handle, and the particle color
            // is then set to black.
            Color color = Color.black;
            switch (type)
            {
                // Each loader type sets a different combination of the three material switches and
                // uses the color at the same index in BattleConfig.CardParticleColors, so that
                // array needs at least four entries.
                case DiceLoaderType.First:
                    _setColorRenderers.ForEach((colorRenderer) =>
                    {
                        colorRenderer.material.SetFloat("_switch1", 0);
                        colorRenderer.material.SetFloat("_switch2", 1);
                        colorRenderer.material.SetFloat("_switch3", 0);
                    });
                    color = battleConfig.CardParticleColors[0];
                    break;
                case DiceLoaderType.Second:
                    _setColorRenderers.ForEach((colorRenderer) =>
                    {
                        colorRenderer.material.SetFloat("_switch1", 1);
                        colorRenderer.material.SetFloat("_switch2", 0);
                        colorRenderer.material.SetFloat("_switch3", 0);
                    });
                    color = battleConfig.CardParticleColors[1];
                    break;
                case DiceLoaderType.Thrid:
                    _setColorRenderers.ForEach((colorRenderer) =>
                    {
                        colorRenderer.material.SetFloat("_switch1", 0);
                        colorRenderer.material.SetFloat("_switch2", 0);
                        colorRenderer.material.SetFloat("_switch3", 0);
                    });
                    color = battleConfig.CardParticleColors[2];
                    break;
                case DiceLoaderType.Fourth:
                    _setColorRenderers.ForEach((colorRenderer) =>
                    {
                        colorRenderer.material.SetFloat("_switch1", 0);
                        colorRenderer.material.SetFloat("_switch2", 0);
                        colorRenderer.material.SetFloat("_switch3", 1);
                    });
                    color = battleConfig.CardParticleColors[3];
                    break;

            }

            // MainModule is re-read from the particle system before startColor is assigned.
            _mainModule = _lightParticleSystem.main;
            _mainModule.startColor = color;      
        }
        #endregion

        #region Event
        public void OnPointerEnter(PointerEventData eventData)
        {
            HighLight(true);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            HighLight(false);
        }

        #endregion

        #region EventHandler
        public void OnTap(DigitalRubyShared.GestureRecognizer gesture)
        {
            // Only a finished tap counts, so earlier gesture states are ignored.
            if(gesture.State == DigitalRubyShared.GestureRecognizerState.Ended)
            {
                if(Interactable == false || OnClick == null)
                {
                    return;
                }
                // A click that returns true blocks further taps until a non-null DiceEntity is
                // assigned again, and a false result keeps the dice clickable.
                Interactable = !OnClick.Invoke();
            }
        }
        #endregion

        #region 回调

        public void OnSpawned()
        {
            // Clears both highlights, so a reused dice does not keep the hover or ability
            // highlight from its last use.
            HighLight(false);
            HighlightAbility(false);
        }

        public void OnDespawned()
        {
            // Makes the visual node visible immediately, with no hide animation, when the dice
            // goes back to the pool, so a reused dice starts visible.
            ShowImmediate(true);
        }
        #endregion
    }
}
