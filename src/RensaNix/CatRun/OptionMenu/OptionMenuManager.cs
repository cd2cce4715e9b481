/*
 * Opens and closes the option menu through OptionMenuUIFormManager, toggling it when Escape is
 * released or when ToggleOptions is called from elsewhere.
 */
using UnityEngine;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.OptionMenu.UI;

namespace RensaNix.CatRun.OptionMenu
{
    public class OptionMenuManager : GameManagerComponent
    {
        private OptionMenuUIFormManager _uiFormManager;

        private void Start()
        {
            _uiFormManager = GameManagerEntry.GetManager<OptionMenuUIFormManager>();
            _uiFormManager.InitAllUIForm();
        }

        private void Update()
        {
            if(Input.GetKeyUp(KeyCode.Escape))
            {
                ToggleOptions();
            }
        }

        /// <summary>
        /// Any open form counts as open and is closed; the OptionMenu form opens only when none is
        /// open, and Start must have run first.
        /// </summary>
        public void ToggleOptions()
        {
            if(_uiFormManager.CurrentUIForm != null)
            {
                _uiFormManager.CloseUIForm();
            }
            else
            {
               _uiFormManager.OpenUIForm(OptionMenuConsts.OptionMenuUIFormName.OptionMenu);
            }            
        }
    }
}
