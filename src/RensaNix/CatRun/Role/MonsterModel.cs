/*
 * Role model that also shows or hides two inspector-assigned decoration objects together.
 */
using UnityEngine;

namespace RensaNix.CatRun.Role
{
    public class MonsterModel : RoleModel
    {
        [SerializeField] private GameObject _meshDecoration;

        [SerializeField] private GameObject _imageDecoration;

        public void ShowDecorations(bool visible)
        {
            // Both fields must be assigned in the inspector.
            _meshDecoration.SetActive(visible);
            _imageDecoration.SetActive(visible);
        }
    }
}
