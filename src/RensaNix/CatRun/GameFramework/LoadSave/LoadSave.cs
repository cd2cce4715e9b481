/*
 * The save. It keeps two records as JSON in PlayerPrefs, so they outlive the program: the run
 * (the player's role, the map's state that the map keeps up to date, the play time and where the
 * next load of "Main" starts) under "Archive", and the unlocks that outlive every run (mode, hard
 * level, counts, story collection, unlocked equipment, pass records, endless progress, and the
 * run's curses that the curses' clean saves with them) under "Unlock". A new game resets the run
 * and its curses. Both records are read on first use.
 */
using Newtonsoft.Json;
using UnityEngine;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.GameFramework.Template;
using RensaNix.CatRun.Map;

namespace RensaNix.CatRun.GameFramework.LoadSave
{
    public class LoadSave : SingletonBehaviour<LoadSave>
    {
        private const string ArchiveKey = "Archive";
        private const string UnlockKey = "Unlock";

        private ArchiveData _archive;
        private UnlockInfo _unlock;
        private float _lastSecondsTime;

        private ArchiveData Archive => _archive ??= Read<ArchiveData>(ArchiveKey);

        /// <summary>解锁记录</summary>
        public UnlockInfo Unlock => _unlock ??= Read<UnlockInfo>(UnlockKey);

        /// <summary>存档里的玩家角色; 新游戏前为 null</summary>
        public ArchiveRoleData PlayerInfo => Archive.PlayerInfo;

        /// <summary>地图的本局状态 (关卡, 金钱, 饥饿, 诅咒), 由地图随时更新</summary>
        public MapArchive MapArchive => Archive.MapArchive;

        public bool KilledByMonster
        {
            get => Archive.KilledByMonster;
            set => Archive.KilledByMonster = value;
        }

        private static T Read<T>(string key) where T : new()
        {
            string json = PlayerPrefs.GetString(key, null);
            return string.IsNullOrEmpty(json) ? new T() : JsonConvert.DeserializeObject<T>(json);
        }

        private void WriteArchive()
        {
            PlayerPrefs.SetString(ArchiveKey, JsonConvert.SerializeObject(Archive));
        }

        /// <summary>没有存档角色即为新游戏</summary>
        public bool IfNewGame()
        {
            return Archive.PlayerInfo == null;
        }

        /// <summary>清空本局存档与本局的诅咒; 其余解锁记录保留</summary>
        public void ResetToDefault()
        {
            _archive = new ArchiveData();
            _lastSecondsTime = Time.realtimeSinceStartup;
            WriteArchive();
            Unlock.Curses = null;
            SaveUnlockOnly();
        }

        public void UpdatePlayerInfo(ArchiveRoleData playerInfo)
        {
            Archive.PlayerInfo = playerInfo;
            WriteArchive();
        }

        public int ReadMode()
        {
            return Unlock.Cmode;
        }

        public UnlockInfo LoadUnlock()
        {
            return Unlock;
        }

        public bool IfEndlessMode()
        {
            return (Mode) Unlock.Cmode == Mode.Endless;
        }

        /// <summary>记下下次进入 "Main" 时从整备界面开始 (过关或死亡之后)</summary>
        public void SetLoadFromBuildUp()
        {
            Archive.LoadFromBuildUp = true;
        }

        /// <summary>
        /// Adds the play time since the last call to the run's seconds and returns the total;
        /// reset starts the count again from zero after reading it.
        /// </summary>
        public int UpdateAllSeconds(bool reset)
        {
            float now = Time.realtimeSinceStartup;
            Archive.AllSeconds += now - _lastSecondsTime;
            _lastSecondsTime = now;
            int seconds = (int) Archive.AllSeconds;
            if (reset)
            {
                Archive.AllSeconds = 0f;
            }
            return seconds;
        }

        /// <summary>进入下一关后保存本局与解锁记录</summary>
        public void SaveNextLevel()
        {
            UpdateAllSeconds(false);
            WriteArchive();
            SaveUnlockOnly();
        }

        /// <summary>The run is entered: its play time counts on from now.</summary>
        public void EnterRun()
        {
            _lastSecondsTime = Time.realtimeSinceStartup;
        }

        /// <summary>死亡之后保存: 地图从头开始 (第 0 关, 满血), 下次从整备界面进入; 新一局的时间从 0 开始</summary>
        public void SaveAfterDead()
        {
            UpdateAllSeconds(true);
            Archive.MapArchive.StartOver(Archive.PlayerInfo);
            Archive.LoadFromBuildUp = true;
            WriteArchive();
            SaveUnlockOnly();
        }

        public void SaveUnlockOnly()
        {
            PlayerPrefs.SetString(UnlockKey, JsonConvert.SerializeObject(Unlock));
        }

        /// <summary>本局存档</summary>
        [JsonObject]
        private class ArchiveData
        {
            public ArchiveRoleData PlayerInfo;
            public MapArchive MapArchive = new MapArchive();
            public bool LoadFromBuildUp;
            public bool KilledByMonster;
            public float AllSeconds;
        }
    }
}
