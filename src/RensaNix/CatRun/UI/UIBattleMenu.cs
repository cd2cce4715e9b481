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
            var optionMenuManager = GameManagerEntry.GetManager<OptionMenuManager>();
            optionMenuManager.ToggleOptions();
        }
    }
}
