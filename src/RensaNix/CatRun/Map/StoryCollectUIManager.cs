/*
 * Shows collected main-story entries, grouped under a row of category buttons. Init looks up
 * children and hooks the buttons once, then on every call refreshes the unlocked count and shows
 * only the buttons whose key range holds an unlocked entry. It then renders the first button's
 * category. Each button's category number comes from the last segment of its Localize term, and
 * ToRange turns it into an inclusive-start, exclusive-end key range. FormatLocalize writes a
 * heading followed by each entry in that range, or a LOCKED line for entries not yet collected.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;
using RensaNix.CatRun.GameFramework.Base;
using EventSystem = UnityEngine.EventSystems.EventSystem;
using RensaNix.CatRun.GameFramework.LoadSave;
using System.Linq;
using RensaNix.CatRun.Data;

namespace RensaNix.CatRun.Map
{
    public class StoryCollectUIManager : GameManagerComponent
    {
        private TextMeshProUGUI _content;
        private TextMeshProUGUI _unlockTip;
        private Transform _buttonContainer;
        /// <summary>
        /// Guards the lookups and listener registration, so repeated Init calls do not stack
        /// duplicate onClick handlers.
        /// </summary>
        private bool _bInit;
        public GameObject ButtonPrefab;

        private DataManager dataM;

        protected override void Awake()
        {
            base.Awake();
        }

        public void Init()
        {
            if (!_bInit)
            {
                _content = transform.Find("Content/Mask/Text").GetComponent<TextMeshProUGUI>();
                _buttonContainer = transform.Find("Panel/Scroll View/Viewport/Content");
                _unlockTip = transform.Find("Panel").GetChild(0).GetChild(0).GetComponentInChildren<TextMeshProUGUI>();

                dataM = GameManagerEntry.GetManager<DataManager>();

                for (var i = 0; i < _buttonContainer.childCount; i++)
                {
                    var button = _buttonContainer.GetChild(i).GetComponent<Button>();
                    button.onClick.AddListener(OnClick);
                }
                _bInit = true;
            }

            // Shows the collected-story count against the total number of main events.
            _unlockTip.text = string.Format(ScriptLocalization.Data_MapInScript_StoryCollectUI.StoryUnlockTip,
                 LoadSave.Instance.Unlock.GetStoryCollect().Count, dataM.MainEventCache.Count);

            for (var i = 0; i < _buttonContainer.childCount; i++)
            {
                var localize = _buttonContainer.GetChild(i).GetChild(0).GetComponent<Localize>();
                var localS = localize.Term.Split('/');
                // Takes the last '/' segment, drops its first five characters and parses the rest.
                // A segment of five letters followed by 12 gives 12.
                var temp = int.Parse(localS[localS.Length - 1].Remove(0, 5));
                var range = temp.ToRange();

                var result = false;
                foreach (var item in dataM.MainEventCache)
                {
                    var key = item.Key;
                    // A button stays visible if any key in [range[0], range[1]) is unlocked. The
                    // search stops at the first match.
                    if (key >= range[0] && key < range[1] && LoadSave.Instance.Unlock.StoryCollectExist(key))
                    {
                        _buttonContainer.GetChild(i).gameObject.SetActive(true);
                        result = true;
                        break;
                    }
                }

                if (!result)
                    _buttonContainer.GetChild(i).gameObject.SetActive(false);
            }

            // Always renders the first button's category, even if that button was just hidden.
            OnClickWithLocalize(_buttonContainer.GetChild(0).GetChild(0).GetComponent<Localize>());
        }

        private void OnClickWithLocalize(Localize localize)
        {
            FormatLocalize(localize);
        }

        private void OnClick()
        {
            // All buttons share one parameterless listener, so the clicked button is identified
            // through the EventSystem's current selection.
            var button = EventSystem.current.currentSelectedGameObject;
            var localize = button.transform.GetChild(0).GetComponent<Localize>();

            FormatLocalize(localize);
        }

        private void FormatLocalize(Localize localize)
        {
            var localS = localize.Term.Split('/');
            var temp = int.Parse(localS[localS.Length - 1].Remove(0, 5));

            // Category 7 and categories 12 and above get the Orange heading, the rest get Rice.
            // Entries are then appended after the heading, replacing any earlier text.
            if (temp == 7 || temp >= 12) _content.text = ScriptLocalization.Data_MapInScript_StoryCollectTitle.Orange;
            else _content.text = ScriptLocalization.Data_MapInScript_StoryCollectTitle.Rice;

            var range = temp.ToRange();
            foreach (var item in dataM.MainEventCache)
            {
                var key = item.Key;
                if (key >= range[0] && key < range[1])
                {
                    if (LoadSave.Instance.Unlock.StoryCollectExist(key))
                    {
                        // Uses the first page, cut at the first '&' and split on '#':
                        // "Text#Note&rest" becomes "Text(Note)". The text must contain a '#'
                        // before any '&', or Split('#')[1] throws.
                        var str = (string)item.Value.Pages[0].Content;

                        str = str.Split('&')[0];

                        var str1 = str.Split('#')[0];
                        var str2 = str.Split('#')[1];

                        _content.text += str1 + "(" + str2.Trim() + ")" + "\n\n";
                    }
                    else
                    {
                        // Entries that are not collected still take a line, so the reader sees
                        // gaps in the sequence.
                        _content.text += "\n<color=red>(LOCKED)</color>\n";
                    }
                }
            }
        }


        public void SetWindowActive()
        {
            if (!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }
            // Runs on every open, so the visibility and text reflect the current unlock state.
            Init();
        }

        /// <summary>
        /// Closing only hides the panel. The content is rebuilt the next time it opens.
        /// </summary>
        public void SetWindowNative()
        {
            if (gameObject.activeSelf)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
