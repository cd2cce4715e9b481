/*
 * The window where a hard level's (or an endless round's) curses are chosen: Show lists the
 * allowed curses on the window's buttons, each click adds its curse to the target set, and once
 * as many curses as the level's number are chosen the window closes and calls back.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using RensaNix.CatRun.GameFramework.LoadSave;

namespace RensaNix.CatRun.Map
{
    public class CurseSelectUI : MapWindow
    {
        private TextMeshProUGUI _title;
        private readonly List<Button> _buttons = new List<Button>();

        private AnArray _target;
        private List<int> _allowedIds;
        private int _displayLevel;
        private int _left;

        protected override void Awake()
        {
            base.Awake();
            _title = _panel.transform.Find("Title").GetComponent<TextMeshProUGUI>();
            Transform curses = _panel.transform.Find("Curses");
            for (int i = 0; i < curses.childCount; i++)
            {
                int index = i;
                Button button = curses.GetChild(i).GetComponent<Button>();
                button.onClick.AddListener(() => Choose(index));
                _buttons.Add(button);
            }
        }

        /// <summary>Lets the player choose displayLevel curses among allowedIds into target, then calls end.</summary>
        public void Show(int displayLevel, AnArray target, List<int> allowedIds, Action end)
        {
            if (displayLevel <= 0 || allowedIds.Count == 0)
            {
                end?.Invoke();
                return;
            }
            _target = target;
            _allowedIds = allowedIds;
            _displayLevel = displayLevel;
            _left = displayLevel;
            List<CurseSingle> curses = GameDef.Get.CurseIns.Curses;
            for (int i = 0; i < _buttons.Count; i++)
            {
                bool used = i < allowedIds.Count;
                _buttons[i].gameObject.SetActive(used);
                if (used)
                {
                    int[] param = curses[allowedIds[i]].Params;
                    _buttons[i].GetComponentInChildren<TextMeshProUGUI>(true).text =
                        CurseSingle.ToString(allowedIds[i], param.Length > 0 ? param[param.Length - 1] : -1);
                }
            }
            UpdateTitle();
            Open(() => end?.Invoke());
        }

        private void Choose(int index)
        {
            _target.CursesIds.Add(_allowedIds[index]);
            _left--;
            if (_left > 0)
            {
                UpdateTitle();
                return;
            }
            Close();
        }

        private void UpdateTitle()
        {
            string format = LoadSave.Instance.IfEndlessMode()
                ? ScriptLocalization.Map_Curses_CursesSelectUI.Title2
                : ScriptLocalization.Map_Curses_CursesSelectUI.Title;
            _title.text = string.Format(format, _displayLevel, _left);
        }
    }
}
