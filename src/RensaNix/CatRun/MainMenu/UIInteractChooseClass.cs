/*
 * One class on the class choice screen: its name, a button for each of its active abilities with
 * the chosen one marked and its description, the highlight while the class is chosen, and the lock
 * of a paid role that is not bought, whose button offers the purchase.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.IAP;

namespace RensaNix.CatRun.MainMenu
{
    public class UIInteractChooseClass : MonoBehaviour
    {
        private const string ChosenMark = "> ";

        [SerializeField]
        private UIFormChooseClass _uiFormChooseClass;
        /// <summary>The class's position in the form's class list.</summary>
        [SerializeField]
        private int _classIndex;
        /// <summary>0 for a free class, 1 to 3 for a paid role.</summary>
        [SerializeField]
        private int _roleIndex;
        /// <summary>The class's button under ClassRoot/Class.</summary>
        [SerializeField]
        private Button _buttonClass;
        [SerializeField]
        private TextMeshProUGUI _textName;
        [SerializeField]
        private List<Button> _buttonAbilities;
        [SerializeField]
        private TextMeshProUGUI _textAbilityDesc;
        [SerializeField]
        private GameObject _highlight;
        [SerializeField]
        private GameObject _lock;
        [SerializeField]
        private Button _buttonPurchase;

        private void Awake()
        {
            for (int i = 0; i < _buttonAbilities.Count; i++)
            {
                int index = i;
                _buttonAbilities[i].onClick.AddListener(() => ChooseAbility(index));
            }
            _buttonPurchase.onClick.AddListener(() => _uiFormChooseClass.ShowPurchaseConfirm(_roleIndex));
        }

        public void InitClassUI()
        {
            var data = _uiFormChooseClass.GetClassChooseData(_classIndex);
            _textName.text = data.Data.Name;
            RefreshAbilities();
        }

        public void HighlightChoose(bool highlight)
        {
            _highlight.SetActive(highlight);
        }

        public void RefreshRolePurchase()
        {
            bool enable = IAPManager.IsRoleEnable(_roleIndex);
            _lock.SetActive(!enable);
            _buttonClass.interactable = enable;
            _buttonAbilities.ForEach(button => button.interactable = enable);
        }

        /// <summary>Picking an ability also picks its class.</summary>
        private void ChooseAbility(int abilityIndex)
        {
            _uiFormChooseClass.SetActiveAbility(_classIndex, abilityIndex);
            _uiFormChooseClass.ChooseClass(_classIndex);
            RefreshAbilities();
        }

        private void RefreshAbilities()
        {
            var data = _uiFormChooseClass.GetClassChooseData(_classIndex);
            var dataManager = GameManagerEntry.GetManager<DataManager>();
            for (int i = 0; i < _buttonAbilities.Count; i++)
            {
                bool has = i < data.ActiveAbilities.Count;
                _buttonAbilities[i].gameObject.SetActive(has);
                if (has)
                {
                    string abilityName = dataManager.GetActiveAbilityData(data.ActiveAbilities[i].Id).Name;
                    _buttonAbilities[i].GetComponentInChildren<TextMeshProUGUI>().text =
                        (i == data.AbilityIndex ? ChosenMark : "") + abilityName;
                }
            }
            _textAbilityDesc.text = data.ActiveAbilities[data.AbilityIndex].Description;
        }
    }
}
