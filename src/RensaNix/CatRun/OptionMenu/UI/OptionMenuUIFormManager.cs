/*
 * The option menu's forms (the serialized list): at most one is open, CurrentUIForm. Opening a
 * form closes the current one; InitAllUIForm starts with every form closed.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.OptionMenu.UI
{
    public class OptionMenuUIFormManager : GameManagerComponent
    {
        [SerializeField]
        private List<OptionMenuUIForm> _uiForms;

        public OptionMenuUIForm CurrentUIForm { get; private set; }

        public void InitAllUIForm()
        {
            _uiForms.ForEach(form => form.gameObject.SetActive(false));
            CurrentUIForm = null;
        }

        public void OpenUIForm(string formName)
        {
            OptionMenuUIForm form = _uiForms.FirstOrDefault(f => f.FormName == formName);
            if (form == null)
            {
                Debug.LogError("No option menu form " + formName);
                return;
            }
            CloseUIForm();
            CurrentUIForm = form;
            form.gameObject.SetActive(true);
        }

        public void CloseUIForm()
        {
            if (CurrentUIForm != null)
            {
                CurrentUIForm.gameObject.SetActive(false);
                CurrentUIForm = null;
            }
        }
    }
}
