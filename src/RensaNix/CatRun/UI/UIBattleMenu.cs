/*
 * Toggles the option menu when a tap gesture on this element finishes; earlier gesture states are
 * ignored.
 */
using DigitalRubyShared;
using UnityEngine;
using UnityEngine.UI;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.OptionMenu;

namespace RensaNix.CatRun.UI
{
    public class UIBattleMenu : MonoBehaviour
    {
        public void OnTap(GestureRecognizer gesture)
        {
            if (gesture.State == GestureRecognizerState.Ended)
            {
                ToggleMenu();
            }
        }

        private void ToggleMenu()
        {
            GameManagerEntry.GetManager<OptionMenuManager>().ToggleOptions();
        }
    }
}
