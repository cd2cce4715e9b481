/*
 * Tracks which curses apply in Hard and Endless modes and answers, per curse id, whether a curse
 * is active and with what parameters. Start hooks game events to IsMeet with fixed ids, and IsMeet
 * reads _currentCuses, the entry for the current level from _currentCusesInHardAll or
 * _currentCusesInEndlessAll. InitCursesWithSelectUI or LoadCursesOnly selects that entry from
 * LoadSave's Unlock data, the former opening the curse selection UI when the level has none yet.
 * Save and Load move both per-level lists through a CurseSave, and CleanCurses empties the current
 * level's entry. In Common mode the level-based methods return early and IsMeet reports no curse.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;
// Inside RensaNix.CatRun.Map, "GameFramework" names Map.GameFramework (the pool's namespace), so
// the framework's GameManagerEntry is named in full and Template and LoadSave are aliased.
using Template = RensaNix.CatRun.GameFramework.Template;
using LoadSave = RensaNix.CatRun.GameFramework.LoadSave;

namespace RensaNix.CatRun.Map
{
    public class Curse : MonoBehaviour
    {
        //所有限制诅咒
        public List<AnArray> HardRestrict = new List<AnArray>();
        /// <summary>
        /// Per-level pools of candidate curse ids, indexed by Hard level or Endless world round; a
        /// level past the end uses the last pool.
        /// </summary>
        public List<AnArray> EndlessRestrict = new List<AnArray>();

        //应用当前所有诅咒
        [SerializeField]
        private List<AnArray> _currentCusesInHardAll = new List<AnArray>();
        /// <summary>
        /// One AnArray per level, indexed like the pools; an entry with no ids means no curses have
        /// been chosen for that level yet.
        /// </summary>
        [SerializeField]
        private List<AnArray> _currentCusesInEndlessAll = new List<AnArray>();

        /// <summary>
        /// The curse set that IsMeet and ToString read, taken from the per-level list for the
        /// current mode and level.
        /// </summary>
        [SerializeField]
        private AnArray _currentCuses = new AnArray();

        //支持编辑器内配置诅咒对应的关键参数
        [SerializeField, TableList]
        public List<CurseSingle> Curses = new List<CurseSingle>();

        Dictionary<int, int> counter = new Dictionary<int, int>();



        /// <summary>
        /// Each handler returns the IsMeet result for its fixed id, so the code raising the hook
        /// learns whether that curse is active and gets its scaled parameters.
        /// </summary>
        private void Start()
        {
            var boardManager = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<BoardManager>();
            boardManager.OnGetAdtLevel += () => { return IsMeet(0); };
            GameDef.Get.Player.OnThrowDice += () => { return IsMeet(1); };
            GameDef.Get.Player.OnStarveChangeBefore += () => { return IsMeet(2); };
            GameDef.Get.Player.OnHpChangeBefore += () => { return IsMeet(3); };
            GameDef.Get.Player.OnStartMoveFunc += () => { return IsMeet(4); };
            GameDef.Get.Player.OnStartMoveFunc += () => { return IsMeet(5); };
            var eventManager = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<EventManager>();
            eventManager.OpenShopFunc += () => { return IsMeet(6); };
            GameDef.Get.Player.OnStartMoveFunc += () => { return IsMeet(7); };
            GameDef.Get.Player.OnMoneyChangeFunc += () => { return IsMeet(8); };

            GameDef.Get.Player.OnTimeChangeFunc += () => { return IsMeet(9); };

            GameDef.Get.CurseIns.IsMeet(10);
            var buildUpUIManager = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<BuildUpUIManager>();
            buildUpUIManager.OnInitChooseUI += () => { return IsMeet(11); };
            var dragUIManager = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<EquipBarUIManager>();
            var packListUIManager = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<PackListUIManager>();
            // Only drag items already in these lists when Start runs receive the handler.
            packListUIManager.AllDrags.ForEach(x => { x.OnSelectUIFunc += () => { return IsMeet(12); }; });
            dragUIManager.DragItems.ForEach(x => { x.OnSelectUIFunc += () => { return IsMeet(12); }; });
            var mainEventUIManager = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<MainEventUIManager>();
            mainEventUIManager.OnAvoidNegativeEvents += () => { return IsMeet(13); }; ;
            boardManager.OnSetNodesType += () => { return IsMeet(14); }; 
            var shopUIManager = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<ShopUIManager>();
            shopUIManager.PushUpPrice += () => { return IsMeet(15); }; ;
            GameDef.Get.Player.OnStarveChangeBeforeSed += () => { return IsMeet(16); };
            packListUIManager.AllDrags.ForEach(x => { x.OnSelectUIFuncDrop += () => { return IsMeet(17); }; });

        }


        /// <summary>
        /// Selects the stored set for the current level without opening any UI; if that level has
        /// no curses yet, _currentCuses keeps what it held before.
        /// </summary>
        public void LoadCursesOnly()
        {
            var unlockInfo = Template.SingletonBehaviour<LoadSave.LoadSave>.Instance.Unlock;
            var modeName = (Mode)unlockInfo.Cmode;
            if (modeName == Mode.Common)
            {
                return;
            }

            var curLevel = modeName == Mode.Hard ? unlockInfo.HardLevel : unlockInfo.EndlessUpNewIns.GetWorldRound();
            var currentCuses = modeName == Mode.Endless ? _currentCusesInEndlessAll : _currentCusesInHardAll;
            var restrict = modeName == Mode.Endless ? EndlessRestrict : HardRestrict;
            var displayLevel = modeName == Mode.Endless ? curLevel + 1 : curLevel;
            // Pads the list so curLevel is a valid index: with Count 2 and curLevel 4, three
            // entries are added and Count becomes 5.
            if (currentCuses.Count <= curLevel)
            {
                currentCuses.AddRange(Enumerable.Repeat(new AnArray(), curLevel - currentCuses.Count + 1));
            }
            Debug.Log(string.Format("#Curse# {0}", currentCuses[curLevel].CursesIds.Count));
            if (currentCuses[curLevel].CursesIds.Count > 0)
            {
                _currentCuses = currentCuses[curLevel];
                return;
            }
        }

        //初始化诅咒数据
        public void InitCursesWithSelectUI(Action end)
        {
            // Reuses the level's stored curses when any exist and calls end at once; otherwise
            // starts an empty set, makes it current and passes it with the candidate ids and end
            // to CurseSelectUI.
            var unlockInfo = Template.SingletonBehaviour<LoadSave.LoadSave>.Instance.Unlock;
            var modeName = (Mode)unlockInfo.Cmode;
            if (modeName == Mode.Common)
            {
                // Common mode has no curses to choose, but the caller still waits for end.
                end?.Invoke();
                return;
            }

            var curLevel = modeName == Mode.Hard ? unlockInfo.HardLevel : unlockInfo.EndlessUpNewIns.GetWorldRound();
            var currentCuses = modeName == Mode.Endless ? _currentCusesInEndlessAll : _currentCusesInHardAll;
            var restrict = modeName == Mode.Endless ? EndlessRestrict : HardRestrict ;
            // Endless shows the round one-based, so round 0 appears as 1, while Hard shows the
            // level as stored.
            var displayLevel = modeName == Mode.Endless ? curLevel + 1 : curLevel;
            if (currentCuses.Count <= curLevel)
            {
                
                currentCuses.AddRange(Enumerable.Repeat(new AnArray(), curLevel - currentCuses.Count + 1));
            }

            if (currentCuses[curLevel].CursesIds.Count > 0)
            {
                _currentCuses = currentCuses[curLevel];
                end?.Invoke();
                return ;
            }

            // The padding above repeats one AnArray value into every added slot, so a fresh
            // AnArray gives this level a set of its own.
            currentCuses[curLevel] = new AnArray();
            var anArray = currentCuses[curLevel];
            
            _currentCuses = currentCuses[curLevel];

            var curseSelectUI = RensaNix.CatRun.GameFramework.Base.GameManagerEntry.GetManager<CurseSelectUI>();
            // With 3 pools and curLevel 5, restrict[2] supplies the candidates.
            var param = restrict.Count <= curLevel? restrict[restrict.Count - 1].CursesIds.ToList(): restrict[curLevel].CursesIds.ToList();
            curseSelectUI.Show(
                displayLevel,
                anArray,
                param,
                end);
        }

        public static string LogList<T>(List<T> list)
        {

            string logContent = string.Format("{0} : ", typeof(List<T>));
            list.ForEach(x => { logContent = (string.Format("{0} {1}", logContent, x)); });
            return logContent;
        }

        public CurseResult IsMeetOut(int id) 
        {
            return IsMeet(id);
        }

        /// <summary>
        /// Result is true when the id is in the current set; for an IsMulti curse the last
        /// parameter is multiplied by how often the id appears, so Params {2, 5} with the id listed
        /// three times gives {2, 15}. Params is null whenever Result is false.
        /// </summary>
        private CurseResult IsMeet(int id = -1) 
        {
            // The default id -1 and Common mode answer no curse before Curses is indexed.
            if (id == -1 || Template.SingletonBehaviour<LoadSave.LoadSave>.Instance.Unlock.Cmode == (int)Mode.Common)
            {
                return new CurseResult() { Result = false, Params = null };
            }

            var result = false;
            result = _currentCuses.CursesIds.Contains(id);
            


            // ToArray copies, so scaling the last element leaves the configured Curses entry
            // untouched.
            var param = Curses[id].Params.ToArray();
            if (Curses[id].IsMulti)
            {
                int curseCountForId = _currentCuses.CursesIds.Where(x => x == id).ToArray().Length;
                param[param.Length - 1] = param[param.Length - 1] * curseCountForId;
            }
            var curseResult = new CurseResult() { Result = result, Params = result? param : null};
            return curseResult; 
        }
        


        //打印所有诅咒信息
        public override string ToString()
        {
            // Writes one line per distinct id via CurseSingle.ToString, passing the last parameter
            // times the id's count, or -1 when the curse has no parameters; id 3 listed twice with
            // last parameter 4 passes 8. Returns null when no curse is active.
            counter.Clear();
            _currentCuses.CursesIds.ForEach(x => {
                if (!counter.ContainsKey(x))
                {
                    counter.Add(x, 1);
                }
                else
                {
                    counter[x] += 1;
                }
            });
            if (counter.Count == 0)
            {
                return null;
            }
            string logContent = string.Empty;
            foreach (var key in counter)
            {
                var param = Curses[key.Key].Params;
                logContent = string.Format("{0}{1}\n"
                    , logContent, CurseSingle.ToString(key.Key, param.Length > 0 ? param[param.Length - 1] * key.Value : -1));
            }
            return logContent;
        }

        public CurseSave Save()
        {
            Debug.Log(string.Format("#Curse# Save Hard {0} Endless: {1}", _currentCusesInHardAll.Count, _currentCusesInEndlessAll.Count));
            CurseSave save = new CurseSave();
            save.HardLevel = _currentCusesInHardAll;
            save.EndlessLevel = _currentCusesInEndlessAll;
            return save;
        }

        /// <summary>
        /// A missing list in the save becomes an empty one, so later padding and indexing still
        /// work.
        /// </summary>
        public void Load(CurseSave save)
        {
            _currentCusesInHardAll = (save.HardLevel == null) ? new List<AnArray>() : save.HardLevel;
            _currentCusesInEndlessAll = (save.EndlessLevel == null) ?new List<AnArray>() : save.EndlessLevel;
            var unlockInfo = Template.SingletonBehaviour<LoadSave.LoadSave>.Instance.Unlock;
            Debug.Log(string.Format("#Curse# Load Hard {0} Endless: {1}", _currentCusesInHardAll.Count, _currentCusesInEndlessAll.Count));
        }

        /// <summary>
        /// A level with no entry yet is left alone and nothing is saved.
        /// </summary>
        public void CleanCurses()
        {
            var unlockInfo = Template.SingletonBehaviour<LoadSave.LoadSave>.Instance.Unlock;
            var modeName = (Mode)unlockInfo.Cmode;
            var curLevel = modeName == Mode.Hard ? unlockInfo.HardLevel : unlockInfo.EndlessUpNewIns.GetWorldRound();
            if (modeName == Mode.Common)
            {
                return;
            }
            var currentCuses = modeName == Mode.Endless ? _currentCusesInEndlessAll : _currentCusesInHardAll;
            var restrict = modeName == Mode.Endless ? EndlessRestrict : HardRestrict;
            var displayLevel = modeName == Mode.Endless ? curLevel + 1 : curLevel;
            if (currentCuses.Count <= curLevel)
            {
                return;
            }
            currentCuses[curLevel] = new AnArray();
            Template.SingletonBehaviour<LoadSave.LoadSave>.Instance.SaveUnlockOnly();
        }


    }
}
