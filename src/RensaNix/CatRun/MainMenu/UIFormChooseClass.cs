/*
 * Character picker reached from "new game". On every enter it rebuilds one ClassChooseData per
 * entry of the data manager's ClassCache, each with its own active ability instances. It then
 * clears the selection, which disables Go, and resets the class widgets, the purchase confirm
 * panel and the purchase-all button. Class buttons select a class, the widgets record ability
 * choices through SetActiveAbility, and Go plays an animation before CheckNewGame runs.
 * CheckNewGame either starts at once or asks through ConfirmOverwrite before overwriting a save.
 * StartGame fades in a cover, resets the save, stores the chosen class and ability, and loads
 * "Main".
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Ability.Active;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Class;
using RensaNix.CatRun.GameFramework.Analysis;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.IAP;
using RensaNix.CatRun.GameFramework.LoadSave;
using RensaNix.CatRun.GameFramework.Localization;
using RensaNix.CatRun.GameFramework.Sound;
using RensaNix.CatRun.GameFramework.Template;
using I2.Loc;
using TMPro;
using RensaNix.CatRun.Load;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.MainMenu
{
    public class UIFormChooseClass : MainMenuUIForm
    {
        [SerializeField]
        private Animator _switchPageAnimator;
        [SerializeField]
        private Animator _uiAnimator;
        [SerializeField]
        private List<UIInteractChooseClass> _uiInteractChooses;
        [SerializeField]
        private Animator _animator;
        [SerializeField]
        private GameObject _abilityTips;
        [SerializeField]
        private Image _imageBlock;
        [SerializeField]
        private UIFormConfirmPurchase _uiFormConfirmPurchase;

        private Transform _classRoot;
        private Button[] _buttonClasses;
        private Button _buttonBack;
        private Button _buttonGo;
        private Button _btnPurchaseAll;

        private UIWidgetButton _widgetButtonBack;
        private UIWidgetButton _widgetButtonGo;
        private Transform _widgetPurchaseAllRoot;

        public override string FormName => MainMenuConsts.UIFormName.ChooseClass;

        /// <summary>
        /// Choice state for one class. ClassIndex is its position in the ClassCache value list, and
        /// AbilityIndex is the picked ability, starting at 0 and changed by SetActiveAbility.
        /// </summary>
        public class ClassChooseData
        {
            public int ClassIndex;
            public int AbilityIndex;
            public ClassData Data;
            public List<BaseActiveAbility> ActiveAbilities;

            /// <summary>
            /// Data must be set before this runs. Each entry of Data.ActiveAbilities becomes a new
            /// ability from AbilityManager, using its Id cast to ActiveAbilityType. The ability
            /// gets its max level, starts at StartLevel and parses its parameters. The list is
            /// replaced on every call.
            /// </summary>
            public void Init()
            {
                ActiveAbilities = new List<BaseActiveAbility>();
                AbilityManager abilityMgr = GameManagerEntry.GetManager<AbilityManager>();
                foreach (var item in Data.ActiveAbilities)
                {
                    var ability = abilityMgr.CreateActiveAbility((ActiveAbilityType)item.Id);
                    ability.MaxLevel = item.MaxLevel;
                    ability.CurrentLevel = item.StartLevel;
                    ability.ParseParameters(item.Parameters);
                    ActiveAbilities.Add(ability);
                }
            }
        }
        /// <summary>
        /// -1 means no class is chosen; CheckChooseClass keeps Go disabled in that state.
        /// </summary>
        private int _chooseIndex = -1;



        private void Awake()
        {
            _classRoot = transform.RecursiveFind("ClassRoot");
            // The order of buttons under ClassRoot/Class sets the index passed to ChooseClass.
            // That index is also used for _uiInteractChooses and _classChooseDatas.
            _buttonClasses = _classRoot.Find("Class").GetComponentsInChildren<Button>();
            _buttonBack = transform.RecursiveFind("Back").GetComponent<Button>();
            _buttonGo = transform.RecursiveFind("Go").GetComponent<Button>();
            _btnPurchaseAll = transform.RecursiveFind("BtnPurchaseAll").GetComponent<Button>();


            _widgetButtonBack = new UIWidgetButton(_buttonBack);
            _widgetButtonBack.SetTextInteractableColorAlpha(0.2f);
            _widgetButtonGo = new UIWidgetButton(_buttonGo);
            _widgetButtonGo.SetTextInteractableColorAlpha(0.2f);

            _widgetPurchaseAllRoot = transform.RecursiveFind("PurchaseAll_f");


            _buttonBack.onClick.AddListener(() =>
            {
                _switchPageAnimator.Play("ToMainMenu");
                _uiAnimator.Play("Show");
                // Close is the completion callback of the "Back" animation, so the form stays open
                // until that animation finishes.
                _animator.PlayAnimation("Back", Close);
            });

            _buttonGo.onClick.AddListener(() =>
            {
                PlayButtonAnimation("Go", CheckNewGame);
            });

            _btnPurchaseAll.onClick.AddListener(PurchaseAll);

            for (int i = 0; i < _buttonClasses.Length; i++)
            {
                // Copies the loop variable so each listener captures its own index. Capturing i
                // directly would give every button the loop's final value.
                int index = i;
                _buttonClasses[i].onClick.AddListener(() => ChooseClass(index));
            }

        }
        List<ClassChooseData> _classChooseDatas;


        protected override void OnEnter ()
        {
            base.OnEnter ();
            HideAbilityTips();
            // Rebuilding here means ability choices from an earlier visit are discarded and every
            // class starts again at ability 0.
            LoadClassData();
            ChooseDefaultClass();
            RefreshUI();
            _uiFormConfirmPurchase.Hide();
            UpdatePurchaseAllBtn();
        }

        private void HideAbilityTips()
        {
            _abilityTips.SetActive(false);
        }

        private void CheckChooseClass()
        {
            _widgetButtonGo.SetInteractable(_chooseIndex != -1);
        }

        private void LoadClassData()
        {
            _classChooseDatas = new List<ClassChooseData>();
            var classDatas = GameManagerEntry.GetManager<DataManager>().ClassCache.Values.ToList();
            for (int i = 0; i < classDatas.Count; i++)
            {
                var classData = new ClassChooseData()
                {
                    ClassIndex = i,
                    AbilityIndex = 0,
                    Data = classDatas[i]
                };
                classData.Init();
                _classChooseDatas.Add(classData);
            }
        }

        private void RefreshUI()
        {
            // Lets each class widget rebuild its own display.
            _uiInteractChooses.ForEach(ui => ui.InitClassUI());
        }

        private void CheckNewGame()
        {
            // With no existing save, the game starts directly. Otherwise the player must confirm
            // overwriting it first.
            if (SingletonBehaviour<LoadSave>.Instance.IfNewGame())
            {
                StartGame();
            }
            else
            {
                ShowConfirm();
            }
        }

        private void ShowConfirm()
        {
            MainMenuUIFormManager.OpenUIForm(MainMenuConsts.UIFormName.ConfirmOverwrite, false);
            UIFormConfirmOverwrite uiFormConfirmOverwrite = MainMenuUIFormManager.GetUIForm(MainMenuConsts.UIFormName.ConfirmOverwrite) as UIFormConfirmOverwrite;
            // StartGame runs only when ConfirmOverwrite invokes OnConfirm; the form has to be
            // opened before GetUIForm can return it.
            uiFormConfirmOverwrite.OnConfirm = StartGame;
        }
        private void StartGame()
        {

            _imageBlock.gameObject.SetActive (true);
            // Tweens from the current color to the same color at alpha 1 over 0.75 seconds. The
            // save reset and loading wait until the cover is opaque.
            var tmpColor = _imageBlock.color;
            tmpColor.a = 1.0f;
            DOTween.To (() => _imageBlock.color, color => _imageBlock.color = color, tmpColor, 0.75f).OnComplete (() =>
            {
                // The save is reset before UpdatePlayerInfo, so the new role data goes into a
                // default save.
                SingletonBehaviour<LoadSave>.Instance.ResetToDefault ();
                _imageBlock.gameObject.SetActive (false);
                // _chooseIndex is a position in _classChooseDatas, not a class id (ClassCache is
                // keyed by id), so the chosen class is taken from that list.
                ClassData classData = _classChooseDatas[_chooseIndex].Data;

                Debug.Log ("Load Game Ability:" + _classChooseDatas[_chooseIndex].AbilityIndex);
                // Builds the saved role from the chosen class together with the ability index the
                // player picked for it.
                ArchiveRoleData archiveRoleData = classData.ToArchiveRoleData (_classChooseDatas[_chooseIndex].AbilityIndex);

                SingletonBehaviour<LoadSave>.Instance.UpdatePlayerInfo (archiveRoleData);

                GameManagerEntry.GetManager<MainMenuUIFormManager> ().OpenUIForm (MainMenuConsts.UIFormName.Loading, true);

                // The Loading form is opened first, then LoadManager loads "Main".
                SingletonBehaviour<LoadManager>.Instance.Load ("Main");

            });


        }

        private void ChooseDefaultClass()
        {
            ChooseClass(-1);
        }

        /// <summary>
        /// Only the widget whose position equals index is highlighted; -1 clears every highlight.
        /// For example, ChooseClass(2) highlights the third widget and enables Go.
        /// </summary>
        public void ChooseClass(int index)
        {
            _chooseIndex = index;
            for (int i = 0; i < _uiInteractChooses.Count; i++)
            {
                _uiInteractChooses[i].HighlightChoose(index == i);
            }
            CheckChooseClass();
        }

        /// <summary>
        /// Called by the class widgets; classIndex is a position in _classChooseDatas, which is
        /// rebuilt on each enter.
        /// </summary>
        public void SetActiveAbility(int classIndex, int abilityIndex)
        {
            _classChooseDatas[classIndex].AbilityIndex = abilityIndex;
        }


        public ClassChooseData GetClassChooseData(int index)
        {
            return _classChooseDatas[index];
        }

        private void PlayButtonAnimation (string animationName)
        {
            _animator.Play (animationName, -1, 0.0f);
        }

        private void PlayButtonAnimation (string animationName, AnimationHelper.OnAnimationComplete onComplete)
        {
            _animator.PlayAnimation (animationName, onComplete);
        }


        /// <summary>
        /// Tells the embedded confirm panel which role to offer before showing it.
        /// </summary>
        public void ShowPurchaseConfirm(int roleIndex)
        {
            _uiFormConfirmPurchase.RoleIndex = roleIndex;
            _uiFormConfirmPurchase.Show();
        }

        /// <summary>
        /// Each widget refreshes its own purchase state first. The purchase-all button is shown
        /// only while none of Role1Enable, Role2Enable and Role3Enable is set; for example,
        /// Role2Enable alone hides it. When shown and IAP is initialized, its label is formatted
        /// with GetRoleCost(4); otherwise it shows the login-failed tip.
        /// </summary>
        public void UpdatePurchaseAllBtn()
        {
            _uiInteractChooses.ForEach(ui => ui.RefreshRolePurchase());
            if (IAPManager.Role1Enable || IAPManager.Role2Enable || IAPManager.Role3Enable)
            {
                _widgetPurchaseAllRoot.gameObject.SetActive(false);
            }
            else
            {
                _widgetPurchaseAllRoot.gameObject.SetActive(true);
                var text = _btnPurchaseAll.GetComponentInChildren<TextMeshProUGUI>();
                if (SingletonBehaviour<IAPManager>.Instance.IsInitialized())
                {
                    text.text = string.Format(ScriptLocalization.UI_Purchase.PurchaseAll, SingletonBehaviour<IAPManager>.Instance.GetRoleCost(4));
                }
                else
                {
                    text.text = ScriptLocalization.UI_Purchase.LoginFailTips;
                }
            }
        }

        public void PurchaseAll()
        {
            SingletonBehaviour<IAPManager>.Instance.BuyRoleAll(OnPurchaseAllFinish);
        }

        /// <summary>
        /// The result is not checked; the button and role states are refreshed after every attempt,
        /// whether it succeeded or not.
        /// </summary>
        private void OnPurchaseAllFinish(bool result)
        {
            UpdatePurchaseAllBtn();
        }
    }
}
