/*
 * The run's settings and shared objects in the "Main" scene, reached through GameDef.Get: the
 * map's player, its view, the curses, the limits of the run (levels, chests) and the places
 * where the tips show. Get is set in Awake, so others can use it from their Start.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RensaNix.CatRun.Map
{
    public class GameDef : MonoBehaviour
    {
        public static GameDef Get { get; private set; }

        public Player Player { get; } = new Player();

        public PlayerUI PlayerUI;

        public Curse CurseIns;

        /// <summary>Levels of a run (0 to MaxLevel - 1), and of an endless round.</summary>
        public int MaxLevel = 5;
        public int MaxLevelInEndless = 5;

        /// <summary>Percent chance that a plain chest holds a monster.</summary>
        public int TreasureMonster = 30;

        /// <summary>The coins in a chest: from [0] up to, not including, [1].</summary>
        public int[] TreasureCoins = { 5, 16 };

        /// <summary>Chests reached in this scene, counting the current one.</summary>
        public int TreasureCounter;

        /// <summary>The monsters the next battle fights, in order.</summary>
        public List<int> ContinueMonsters = new List<int>();

        public EndlessParam EndlessParamIns = new EndlessParam();

        public Vector3 MapTipPos;
        public Vector3 RoleInfoTipPos;
        public Vector3 EquipTipPos;
        public Vector3 ItemTipPos;
        public Vector3 ShopEquipTipPos;
        public Vector3 ShopItemTipPos;

        /// <summary>Coins an ended endless round leaves to the next one (InitHeritageIns).</summary>
        private int _heritageMoney;

        private void Awake()
        {
            Get = this;
        }

        /// <summary>The centre of a screen-space canvas, from which the tips are placed.</summary>
        public static Vector3 GetScreenCenter(Canvas canvas)
        {
            return canvas.transform.position;
        }

        /// <summary>Keeps the player's coins for the next round (true), or clears what was kept (false).</summary>
        public void InitHeritageIns(bool keep)
        {
            _heritageMoney = keep ? Player.Money : 0;
        }

        /// <summary>Gives the kept coins to the player once, and tells how many they were.</summary>
        public int TakeHeritage()
        {
            int money = _heritageMoney;
            _heritageMoney = 0;
            Player.ChangeMoney(money);
            return money;
        }
    }

    /// <summary>
    /// What one level of each endless faith ability gives (the faith tip shows it): HP, attack,
    /// armor, crit percent, and the bonus each ability unlocks once its level reaches LevelUnlock.
    /// </summary>
    [System.Serializable]
    public class EndlessParam
    {
        public int HpUp = 5;
        public int AttackUp = 1;
        public int ArmorUpP = 1;
        public int CritUpP = 2;
        public int LevelUnlock = 3;
        public int[] HpUnlockAb = { 10 };
        public int[] AttackUnlockAb = { 2 };
        public int[] ArmorUnlockAb = { 2 };
        public int[] CritUnlockAb = { 5 };

        /// <summary>
        /// What an ability at a level gives, as its tip reads: the gain per level times the level,
        /// plus the first unlock value once the level reaches LevelUnlock; crit as a chance (2 is 0.02).
        /// </summary>
        public float Gain(EndlessUp ability, int level)
        {
            int[] up = { HpUp, AttackUp, ArmorUpP, CritUpP };
            int[][] unlock = { HpUnlockAb, AttackUnlockAb, ArmorUnlockAb, CritUnlockAb };
            int gain = up[(int)ability] * level + (level >= LevelUnlock ? unlock[(int)ability][0] : 0);
            return ability == EndlessUp.Crit ? gain / 100f : gain;
        }
    }
}
