/*
 * A main (story) event's window ("Panel" with "Text" and "Next"): its pages one by one, each page
 * "text#note&..." shown as the text and its note. A main event told after a level joins the
 * story collection.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Story;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.LoadSave;

namespace RensaNix.CatRun.Map
{
    public class MainEventUIManager : GameManagerComponent
    {
        /// <summary>Asked before a bad event is kept away (curse 13 forbids it).</summary>
        public Func<CurseResult> OnAvoidNegativeEvents;

        private GameObject _panel;
        private TextMeshProUGUI _text;
        private List<SinglePage> _pages;
        private int _index;
        private EndAction _cb;

        protected override void Awake()
        {
            base.Awake();
            _panel = transform.Find("Panel").gameObject;
            _text = _panel.transform.Find("Text").GetComponent<TextMeshProUGUI>();
            _panel.transform.Find("Next").GetComponent<Button>().onClick.AddListener(Next);
        }

        public void SetWindowActive(EndAction func, int mainEventId, bool collect)
        {
            _cb = func;
            _pages = GameManagerEntry.GetManager<DataManager>().MainEventCache[mainEventId].Pages;
            _index = 0;
            ShowPage();
            if (collect)
            {
                LoadSave.Instance.Unlcok.AddStoryCollect(mainEventId);
                LoadSave.Instance.SaveUnlockOnly();
            }
            _panel.SetActive(true);
        }

        private void ShowPage()
        {
            string[] parts = ((string)_pages[_index].Content).Split('&')[0].Split('#');
            _text.text = parts.Length > 1 ? parts[0] + "\n(" + parts[1].Trim() + ")" : parts[0];
        }

        private void Next()
        {
            if (++_index < _pages.Count)
            {
                ShowPage();
                return;
            }
            _panel.SetActive(false);
            EndAction cb = _cb;
            _cb = null;
            cb?.Invoke();
        }
    }
}
