/*
 * Runs the endless-mode ability panel, where the player spends a limited number of upgrade
 * attempts. SetWindowActive sets the attempt count, recomputes each ability's success chance from
 * saved levels and opens the panel; OpenNextRound reaches it after a fading round banner. Each
 * click on an ability spends one attempt and, if the roll passes, raises that ability's saved
 * level, saves and gives the role what the new level gives. ShowOnly opens the panel with zero
 * attempts. SetWindowNative closes it, clears unlocked equipment, runs the stored callback and
 * leaves ControlDayTime.
 */
namespace RensaNix.CatRun.Map
{
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;
    using DG.Tweening;
    using TMPro;
    using RensaNix.CatRun.GameFramework.Base;
    using RensaNix.CatRun.GameFramework.Template;
    using RensaNix.CatRun.GameFramework.LoadSave;
    using RensaNix.CatRun.GameFramework.Christina;

    /// <summary>
    /// One row of the panel; ratio is the success percentage that SetOtherText writes and LevelUp
    /// rolls against.
    /// </summary>
    public class AbilityUI
    {
        public Image Sprite;
        public TextMeshProUGUI SuccessRatio;
        public int ratio;
        public TextMeshProUGUI Level;
        public Button UpLevel;
    }

    public class FaithUIManager : GameManagerComponent
    {
        protected EndAction _cb = null;
        private Button _go;
        private TextMeshProUGUI _clickedTimes;
        private TextMeshProUGUI _longestLevel;
        private TextMeshProUGUI _cLevel;
        private TextMeshProUGUI _killMonsterSum;
        private TextMeshProUGUI _killMonsterNow;

        private TextMeshProUGUI _nextRound;

        private Transform _panel;

        [SerializeField]
        public string FaithColorLower = "<color =#AE250A>";
        public string FaithColorHigher = "<color =#00250A>";

        private List<AbilityUI> _abUIs = new List<AbilityUI>();

        // others
        private BoardManager boardM = null;
        private Player playerM = null;
        private ControlDayTime controlM = null;
        /// <summary>
        /// Upgrade attempts left. Every attempt spends one whether it succeeds or fails, and
        /// UpdateAbUI disables all buttons once it reaches zero.
        /// </summary>
        private int ClickTimes = 0;

        protected override void Awake()
        {
            base.Awake();
            _panel = transform.Find("Panel");

            _go = _panel.Find("Go/Button").GetComponent<Button>();
            _go.onClick.AddListener(SetWindowNative);
            _longestLevel = _panel.Find("Bg0/LongestLevel/TextMeshPro Text").GetComponent<TextMeshProUGUI>();
            _cLevel = _panel.Find("Bg0/NowLevel/TextMeshPro Text").GetComponent<TextMeshProUGUI>();
            _killMonsterSum = _panel.Find("Bg0/KillMonsterSum/TextMeshPro Text").GetComponent<TextMeshProUGUI>();
            _killMonsterNow = _panel.Find("Bg0/KillMonsterNow/TextMeshPro Text").GetComponent<TextMeshProUGUI>();
            _clickedTimes = _panel.Find("Bg1/KilledBoss").GetComponent<TextMeshProUGUI>();

            Transform bgTF = _panel.Find("Bg2");
            // One row is built per child of Bg2, and index i is baked into the paths, so the
            // button for row i must be named B followed by i; LevelUp reads that digit back to
            // find its row.
            for (int i = 0; i < bgTF.childCount; i++)
            {
                _abUIs.Add(new AbilityUI());
                _abUIs[i].Sprite = bgTF.GetChild(i).Find($"Bg{i}/AbIcon/Image").GetComponent<Image>();
                _abUIs[i].SuccessRatio = bgTF.GetChild(i).Find("SuccessRatio/TextMeshPro Text").GetComponent<TextMeshProUGUI>();
                _abUIs[i].Level = bgTF.GetChild(i).Find($"Bg{i}/Level").GetComponent<TextMeshProUGUI>();
                _abUIs[i].UpLevel = bgTF.GetChild(i).Find($"B{i}").GetComponent<Button>();
                // All rows share one listener, which works out the clicked row from the selected
                // object.
                _abUIs[i].UpLevel.onClick.AddListener(LevelUp);
                _abUIs[i].UpLevel.transform.parent.Find("Light").gameObject.SetActive(false);
            }

            _nextRound = transform.Find("OpenNextRound").GetComponent<TextMeshProUGUI>();
            _nextRound.gameObject.SetActive(false);
        }

        void Start()
        {
            boardM = GameManagerEntry.GetManager<BoardManager>();
            playerM = GameDef.Get.Player;
            controlM = GameManagerEntry.GetManager<ControlDayTime>();
        }

        /// <summary>
        /// The parameter hides the field of the same name and is only passed on to SetWindowActive
        /// once the banner has finished.
        /// </summary>
        public void OpenNextRound(EndAction _cb)
        {
            _nextRound.text = string.Format(I2.Loc.ScriptLocalization.UI_Faith.OpenRound, boardM.GetRound());

            _nextRound.color = new Color(_nextRound.color.r, _nextRound.color.g, _nextRound.color.b, 0f);
            _nextRound.gameObject.SetActive(true);

            _panel.gameObject.SetActive(false);
            this.gameObject.SetActive(true);
            controlM.EnterOther();

            // Fades the banner in over 2 seconds and out over 2 seconds, then opens the panel with
            // pass true for the full attempt count, and bEnter false because EnterOther already
            // ran above.
            _nextRound.DOFade(1, 2).OnComplete(() =>
            {
                _nextRound.DOFade(0, 2).OnComplete(() =>
                {
                    this.gameObject.SetActive(false);
                    _nextRound.gameObject.SetActive(false);
                    _panel.gameObject.SetActive(true);
                    SetWindowActive(_cb, true, false);
                });
            });
        }

        public AbilityUI GetAbiInfo(int index)
        {
            return _abUIs[index];
        }

        private void LevelUp()
        {
            GameObject button = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
            button.GetComponent<Button>().interactable = false;

            string name = button.name;
            // Example: the button named B2 gives index 2.
            int cindex = name[1] - '0';
            // Range(0, 100) on ints returns 0 to 99, and the attempt fails only when the roll
            // exceeds ratio. So ratio 40 succeeds on 41 of 100 rolls, and ratio 100 always
            // succeeds.
            if (UnityEngine.Random.Range(0, 100) > _abUIs[cindex].ratio)
            {
                // failed
                ClickTimes--;
                SetOtherText();
                button.GetComponent<Button>().interactable = true;
                UpdateAbUI();
            }
            else
            {
                // success
                EndlessUpNew unlockIns = SingletonBehaviour<LoadSave>.Instance.Unlock.EndlessUpNewIns;

                // The saved level is raised and written before SetOtherText runs, so the shown
                // chance is recomputed from the new level.
                unlockIns.AbiLevel[cindex]++;
                SingletonBehaviour<LoadSave>.Instance.SaveUnlockOnly();
                GameManagerEntry.GetManager<ChristinaManager>().ApplyFaith();

                ClickTimes--;
                SetOtherText();
                button.GetComponent<Button>().interactable = true;
                // UpdateAbUI runs after the button is re-enabled, so when the last attempt is
                // spent it switches this button off again along with the rest.
                UpdateAbUI();
            }
        }

        private void UpdateAbUI()
        {
            _abUIs.ForEach(x => x.UpLevel.interactable = ClickTimes > 0);
        }

        private void SetOtherText()
        {
            _clickedTimes.text = $"x{ClickTimes}";

            EndlessUpNew unlockIns = SingletonBehaviour<LoadSave>.Instance.Unlock.EndlessUpNewIns;

            int numRound = unlockIns.GetWorldRound();
            // The best round in the save data is replaced only when the current round beats it.
            if (numRound > unlockIns.WorldRoundMax)
            {
                unlockIns.WorldRoundMax = numRound;
            }

            _longestLevel.text = string.Format(I2.Loc.ScriptLocalization.UI_Faith.LongestLevel, unlockIns.WorldRoundMax);
            _cLevel.text = string.Format(I2.Loc.ScriptLocalization.UI_Faith.CurrentLevel, unlockIns.GetWorldRound());

            _killMonsterSum.text = string.Format(I2.Loc.ScriptLocalization.UI_Faith.KilledMonsterSum, unlockIns.KilledMonsterSum);
            _killMonsterNow.text = string.Format(I2.Loc.ScriptLocalization.UI_Faith.KilledMonsterNow, unlockIns.KilledMonsterNow);
            for (int i = 0; i < _abUIs.Count; i++)
            {
                int numCurrentLevel = unlockIns.LevelCount;
                int numUpLevel = unlockIns.AbiLevel[i];
                // The chance is 20 percent for each level LevelCount is ahead of the ability, with
                // 10 percent when it is not ahead. LevelCount 7 with ability level 4 gives 60;
                // with level 1 it gives 120, capped to 100; with level 7 it gives 10.
                int numP = numCurrentLevel <= numUpLevel ? 10 : (numCurrentLevel - numUpLevel) * 20;
                if (numP > 100)
                    numP = 100;
                _abUIs[i].SuccessRatio.text = string.Format(I2.Loc.ScriptLocalization.UI_Faith.SuccessRatio, numP);
                _abUIs[i].ratio = numP;
                _abUIs[i].Level.text = string.Format(I2.Loc.ScriptLocalization.UI_Faith.Level, numUpLevel);
            }
        }

        public void SetWindowActive(EndAction func, bool pass, bool bEnter)
        {
            if (!this.gameObject.activeSelf)
            {
                if (bEnter)
                {
                    controlM.EnterOther();
                }
                _cb = func;

                EndlessUpNew unlockIns = SingletonBehaviour<LoadSave>.Instance.Unlock.EndlessUpNewIns;
                // When pass is false, the attempts are LevelCount modulo MaxLevelInEndless; with a
                // maximum of 5 and LevelCount 12, the player gets 2.
                ClickTimes = pass ? GameDef.Get.MaxLevelInEndless : unlockIns.LevelCount % GameDef.Get.MaxLevelInEndless;
                UpdateAbUI();

                SetOtherText();
                this.gameObject.SetActive(true);
            }
        }

        public void SetWindowNative()
        {
            playerM.ClearUnlockEquip();
            if (_cb != null)
            {
                _cb();
                _cb = null;
            }
            controlM.LeaveOther();
            this.gameObject.SetActive(false);
        }

        public void ShowOnly()
        {
            controlM.EnterOther();

            // Zero attempts makes UpdateAbUI disable every upgrade button, so this opening is
            // view-only and leaves _cb as it was.
            ClickTimes = 0;
            UpdateAbUI();

            SetOtherText();
            this.gameObject.SetActive(true);
        }

        public void Toggle()
        {
            if (this.gameObject.activeSelf)
            {
                SetWindowNative();
            }
            else
            {
                ShowOnly();
            }
        }
    }
}
