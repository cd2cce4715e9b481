/*
 * Base of the main menu's forms. MainMenuUIFormManager knows each form by FormName, calls Init once,
 * and on opening activates the form (its Awake runs then), calls OnEnter and shows it; Show calls
 * OnRefresh. Closing calls OnExit and hides it. A form closes itself with Close.
 */
using UnityEngine;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.MainMenu
{
    public abstract class MainMenuUIForm : MonoBehaviour
    {
        public abstract string FormName { get; }

        protected MainMenuUIFormManager MainMenuUIFormManager => GameManagerEntry.GetManager<MainMenuUIFormManager>();

        public virtual void Init()
        {
        }

        protected virtual void OnEnter()
        {
        }

        protected virtual void OnExit()
        {
        }

        protected virtual void OnRefresh()
        {
        }

        public virtual void Show()
        {
            gameObject.SetActive(true);
            OnRefresh();
        }

        /// <summary>
        /// force: the manager closes or covers the form, as opposed to the form hiding a panel of
        /// its own; the base hides it either way.
        /// </summary>
        public virtual void Hide(bool force = false)
        {
            gameObject.SetActive(false);
        }

        public void Close()
        {
            MainMenuUIFormManager.CloseUIForm(this);
        }

        internal void Enter()
        {
            OnEnter();
        }

        internal void Exit()
        {
            OnExit();
        }
    }
}
