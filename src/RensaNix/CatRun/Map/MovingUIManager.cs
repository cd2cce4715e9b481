/*
 * The bar over the map while the player moves: HP, food, coins, level and round, the tips'
 * objects (Rewards, Curses, Money, BarImage), the markers of continuing events, and "Go", which
 * throws the map dice when the procedure waits for it and no window is open.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Map
{
    public class MovingUIManager : GameManagerComponent
    {
        private Button _go;
        private EndAction _onThrow;
        private Player playerM;
        private BoardManager boardM;
        private ControlDayTime dayTimeM;

        protected override void Awake()
        {
            base.Awake();
            _go = transform.Find("Go").GetComponent<Button>();
            _go.onClick.AddListener(Go);
            _go.interactable = false;
        }

        private void Start()
        {
            playerM = GameDef.Get.Player;
            boardM = GameManagerEntry.GetManager<BoardManager>();
            dayTimeM = GameManagerEntry.GetManager<ControlDayTime>();
            playerM.OnUpdateHp += Refresh;
            playerM.OnUpdateState += Refresh;
        }

        /// <summary>The player may throw: Go calls onThrow once.</summary>
        public void WaitThrow(EndAction onThrow)
        {
            _onThrow = onThrow;
            _go.interactable = true;
            Refresh();
            playerM.OnSendIdleEvtAction?.Invoke(boardM.GetCurrentPath());
        }

        public void Refresh()
        {
            SetText("Hp", playerM.Hp.ToString());
            SetText("Starve", playerM.Starve + "/" + playerM.MaxStarve);
            SetText("Money", playerM.Money.ToString());
            SetText("Level", (playerM.Level + 1).ToString());
            if (boardM.LevelData != null)
            {
                SetText("Round", boardM.GetCurrentPath() + "/" + boardM.LevelData.Pathmap.Count);
            }
        }

        private void Go()
        {
            if (_onThrow == null || dayTimeM.IsOther) return;
            _go.interactable = false;
            EndAction onThrow = _onThrow;
            _onThrow = null;
            onThrow();
        }

        private void SetText(string child, string text)
        {
            transform.Find(child).GetComponent<TextMeshProUGUI>().text = text;
        }
    }
}
