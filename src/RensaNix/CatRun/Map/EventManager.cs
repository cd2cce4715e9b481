/*
 * Plays the events of the map's nodes: an event node's event (from the level's events of the
 * round, drawn with the node's seed) changes HP, coins or food at once or for some moves (a
 * continuing event, shown by a marker in the bar); a shop node opens the shop. An event that
 * would hurt is avoided while an avoid-bad-events event goes on, unless curse 13 forbids it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using UnityEngine;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Event;
using RensaNix.CatRun.Event;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.LoadSave;

namespace RensaNix.CatRun.Map
{
    /// <summary>An event that goes on for some more moves, with its marker in the bar.</summary>
    public class EventContinue
    {
        public int value;
        public EventType type;
        public int steps;
        public GameObject marker;
    }

    public class EventManager : GameManagerComponent
    {
        /// <summary>The markers of continuing events in the bar (each with an EventContinueTip).</summary>
        public List<GameObject> ContinueMarkers = new List<GameObject>();

        public Func<CurseResult> OpenShopFunc;

        private readonly List<EventContinue> _continues = new List<EventContinue>();
        private Dictionary<int, EventData> _events;

        private BoardManager boardM;
        private Player playerM;
        private DialogUIManager dialogUIM;
        private ShopUIManager shopUIM;
        private MainEventUIManager mainUIM;
        private DataManager dataM;

        protected override void Awake()
        {
            base.Awake();
            _events = Resources.Load<EventDataList>(DataPath.EventDataListL).Datas.ToDictionary(e => e.Id);
        }

        private void Start()
        {
            boardM = GameManagerEntry.GetManager<BoardManager>();
            playerM = GameDef.Get.Player;
            dialogUIM = GameManagerEntry.GetManager<DialogUIManager>();
            shopUIM = GameManagerEntry.GetManager<ShopUIManager>();
            mainUIM = GameManagerEntry.GetManager<MainEventUIManager>();
            dataM = GameManagerEntry.GetManager<DataManager>();
        }

        /// <summary>Plays the current node's event or shop, and calls end when it is over.</summary>
        public void PlayEvent(EndAction end)
        {
            TreeNode node = BoardManager.GetCurrentNode();
            if (node.nodeEvent.type == NodeEvent.Shop)
            {
                if (CurseResult.Of(OpenShopFunc).Result)
                {
                    dialogUIM.SetWindowActive(end, new[] { ScriptLocalization.Map_Curses_Event.ShopClose });
                    return;
                }
                shopUIM.SetWindowActive(end);
                return;
            }

            EventData data = _events[PickEvent(node)];
            string text = data.Desc;
            if (data.Value < 0 && IsAvoiding())
            {
                text += "\n" + ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_EventNowEnd");
            }
            else
            {
                if (data.Duration > 0)
                {
                    AddContinue(data);
                }
                else
                {
                    Apply((EventType)data.Type, data.Value);
                }
                text += "\n" + Utils.FormatEvent(data.Value, (EventType)data.Type, "#382C16", "#AE250A", true, false);
            }
            dialogUIM.SetWindowActive(end, new[] { text });
        }

        private int PickEvent(TreeNode node)
        {
            if (node.nodeEvent.otherParams.Length > 0) return node.nodeEvent.otherParams[0];
            List<EventList> rounds = boardM.LevelData.RandomEvents;
            List<int> events = rounds[Math.Min(boardM.GetCurrentPath() - 1, rounds.Count - 1)].Events;
            return events[boardM.EvtRandom.Next(events.Count)];
        }

        /// <summary>A bad event passes by while an avoiding event goes on, unless a curse forbids it.</summary>
        private bool IsAvoiding()
        {
            return _continues.Any(c => c.type == EventType.AvoidNegativeEvents)
                   && !CurseResult.Of(mainUIM.OnAvoidNegativeEvents).Result;
        }

        private void AddContinue(EventData data)
        {
            GameObject marker = ContinueMarkers.FirstOrDefault(m => !m.activeSelf);
            marker?.SetActive(true);
            _continues.Add(new EventContinue { value = data.Value, type = (EventType)data.Type, steps = data.Duration, marker = marker });
        }

        private void Apply(EventType type, int value)
        {
            switch (type)
            {
                case EventType.Hp:
                    playerM.ChangeHp(value);
                    break;
                case EventType.Money:
                    playerM.ChangeMoney(value);
                    break;
                case EventType.Starve:
                    playerM.ChangeStarve(value);
                    break;
            }
        }

        /// <summary>A move: every continuing event acts once more, and those that are over go.</summary>
        public void StepContinues()
        {
            foreach (EventContinue c in _continues.ToList())
            {
                Apply(c.type, c.value);
                if (--c.steps > 0) continue;
                _continues.Remove(c);
                c.marker?.SetActive(false);
            }
        }

        public EventContinue EventContinueExist(GameObject marker)
        {
            return _continues.FirstOrDefault(c => c.marker == marker);
        }

        public void CleanEventContinue()
        {
            foreach (EventContinue c in _continues) c.marker?.SetActive(false);
            _continues.Clear();
        }

        /// <summary>
        /// The main event told after a level: the first one of the level's story group (see
        /// StoryRange) not collected yet, or -1 when there is none.
        /// </summary>
        public int AddMainEventAfterLevel(int level)
        {
            int[] range = (StoryRange.FirstLevelGroup + level).ToRange();
            var unlock = LoadSave.Instance.Unlock;
            foreach (int id in dataM.MainEventCache.Keys.OrderBy(k => k))
            {
                if (id >= range[0] && id < range[1] && !unlock.StoryCollectExist(id)) return id;
            }
            return -1;
        }
    }

    public static class Utils
    {
        /// <summary>
        /// An event's effect in words (the EventDescript term of its type), the words in one colour
        /// and the number in another; signed puts a plus before a gain, lineBreak ends the line.
        /// </summary>
        public static string FormatEvent(int value, EventType type, string colorText, string colorValue, bool signed, bool lineBreak)
        {
            string number = (signed && value > 0 ? "+" : "") + value;
            string term = ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_" + type);
            string text = $"<color={colorText}>{string.Format(term, $"<color={colorValue}>{number}</color>")}</color>";
            return lineBreak ? text + "\n" : text;
        }
    }
}
