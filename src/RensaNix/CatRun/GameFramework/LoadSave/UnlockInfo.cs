/*
 * Serializable progress kept across runs, which LoadSave writes as JSON under its own key. The
 * methods here change counters and lists only in memory. For a change to persist, LoadSave has to
 * save the unlock record afterward.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RensaNix.CatRun.Map;

namespace RensaNix.CatRun.GameFramework.LoadSave
{
    /// <summary>
    /// 跨局保留的解锁记录: 当前模式 (Mode 的值), 已解锁的困难等级, 过关与关卡计数,
    /// 收集到的主线故事, 解锁的装备, 通关记录和无尽模式的进度
    /// </summary>
    [JsonObject]
    public class UnlockInfo
    {
        public int Cmode;
        public int HardLevel;
        public int PlayerPassCount;
        public int LevelCount;
        /// <summary>
        /// The lists start empty, so a fresh record, made when nothing is saved yet, needs no null
        /// checks.
        /// </summary>
        public List<int> StoryCollect = new List<int>();
        public List<int> UnlockedEquipments = new List<int>();
        public List<PassInfo> PassInfoList = new List<PassInfo>();
        public EndlessUpNew EndlessUpNewIns = new EndlessUpNew();
        /// <summary>本局选定的诅咒 (Curse.Save), 由 Curse.CleanCurses 清除当前关的诅咒后随解锁记录保存</summary>
        public CurseSave Curses;

        public void PlayerPassCountPlus()
        {
            PlayerPassCount++;
        }

        /// <summary>每离开一关计一次; 无尽模式里同时推进无尽的关卡数</summary>
        public void PlusLevelCount()
        {
            LevelCount++;
            // Cmode is stored as an int and cast to Mode, so the endless counter rises only in
            // endless mode.
            if ((Mode) Cmode == Mode.Endless)
            {
                EndlessUpNewIns.LevelCount++;
            }
        }

        public List<int> GetStoryCollect()
        {
            return StoryCollect;
        }

        public bool StoryCollectExist(int mainEventId)
        {
            return StoryCollect.Contains(mainEventId);
        }

        public void AddStoryCollect(int mainEventId)
        {
            // The check keeps each story id at most once, so adding it twice is harmless.
            if (!StoryCollect.Contains(mainEventId))
            {
                StoryCollect.Add(mainEventId);
            }
        }

        /// <summary>记下解锁的装备; 第一次解锁时返回 true</summary>
        public bool UnlockEquip(int equipId)
        {
            if (UnlockedEquipments.Contains(equipId))
            {
                return false;
            }
            UnlockedEquipments.Add(equipId);
            return true;
        }
    }

    /// <summary>
    /// 无尽模式的进度: 四项能力 (EndlessUp 的顺序) 的等级, 已过关卡数, 最高轮数和击杀数
    /// </summary>
    [JsonObject]
    public class EndlessUpNew
    {
        public int[] AbiLevel = new int[4];
        public int LevelCount;
        public int WorldRoundMax;
        public int KilledMonsterSum;
        public int KilledMonsterNow;

        /// <summary>每过 MaxLevelInEndless 关为一轮</summary>
        public int GetWorldRound()
        {
            // This uses integer division: with MaxLevelInEndless at 5, levels 0 to 4 give round 0
            // and level 12 gives round 2.
            return LevelCount / GameDef.Get.MaxLevelInEndless;
        }
    }
}
