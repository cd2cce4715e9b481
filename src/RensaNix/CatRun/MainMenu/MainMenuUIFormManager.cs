/*
 * Opens and closes the main menu's forms. The open forms form a stack in opening order. A form
 * opened with pauseCoveredUIForm hides the forms under it until it closes, and a form closing
 * refreshes the forms shown under it; CleanChildUIForm closes the forms opened after a given one.
 * The forms are the serialized list, each initialized once in Awake.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.MainMenu
{
    public class MainMenuUIFormManager : GameManagerComponent
    {
        [SerializeField]
        private List<MainMenuUIForm> _uiForms;

        private readonly List<OpenForm> _openForms = new List<OpenForm>();

        private class OpenForm
        {
            public MainMenuUIForm Form;
            public bool PauseCovered;
        }

        protected override void Awake()
        {
            base.Awake();
            _uiForms.ForEach(form => form.Init());
        }

        /// <summary>
        /// Opens the form, or refreshes it when it is already open. With pauseCoveredUIForm the
        /// forms already open are hidden until this one closes.
        /// </summary>
        public void OpenUIForm(string formName, bool pauseCoveredUIForm)
        {
            MainMenuUIForm form = _uiForms.FirstOrDefault(f => f.FormName == formName);
            if (form == null)
            {
                Debug.LogError("No main menu form " + formName);
                return;
            }
            if (ContainUIForm(formName))
            {
                form.Show();
                return;
            }
            if (pauseCoveredUIForm)
            {
                _openForms.ForEach(open => open.Form.Hide(true));
            }
            _openForms.Add(new OpenForm {Form = form, PauseCovered = pauseCoveredUIForm});
            form.gameObject.SetActive(true);
            form.Enter();
            form.Show();
        }

        public void CloseUIForm(MainMenuUIForm form)
        {
            int index = _openForms.FindIndex(open => open.Form == form);
            if (index < 0)
            {
                return;
            }
            OpenForm closed = _openForms[index];
            _openForms.RemoveAt(index);
            form.Exit();
            form.Hide(true);
            _openForms.Take(index).Where(open => closed.PauseCovered || open.Form.gameObject.activeSelf).ToList()
                .ForEach(open => open.Form.Show());
        }

        /// <summary>The open form of that name, or null.</summary>
        public MainMenuUIForm GetUIForm(string formName)
        {
            return _openForms.FirstOrDefault(open => open.Form.FormName == formName)?.Form;
        }

        public bool ContainUIForm(string formName)
        {
            return GetUIForm(formName) != null;
        }

        /// <summary>Closes the forms opened after parent, the last first.</summary>
        public void CleanChildUIForm(MainMenuUIForm parent)
        {
            int index = _openForms.FindIndex(open => open.Form == parent);
            for (int i = _openForms.Count - 1; i > index; i--)
            {
                CloseUIForm(_openForms[i].Form);
            }
        }
    }
}
