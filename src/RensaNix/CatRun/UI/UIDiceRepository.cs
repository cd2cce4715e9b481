/*
 * Shows how many cards the bound role's deck holds in the TotalAmount text; BindRole must be
 * called before UpdateInfo, which does not refresh by itself.
 */
using TMPro;
using UnityEngine;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    public class UIDiceRepository : MonoBehaviour
    {
        private TextMeshProUGUI _textTotalAmount;
        private RoleEntity _roleEntity;

        private void Awake()
        {
            _textTotalAmount = transform.RecursiveFind("TotalAmount").GetComponent<TextMeshProUGUI>();
        }

        public void BindRole(RoleEntity roleEntity)
        {
            _roleEntity = roleEntity;
        }

        public void UpdateInfo()
        {
            _textTotalAmount.text = _roleEntity.CardDeck.Count().ToString();
        }
    }
}
