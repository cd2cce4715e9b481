/*
 * The player on the map: the level, coins and food of the run (kept in the save's MapArchive as
 * they change) and its HP and rewards (the role's, written back to the saved role). The curses
 * subscribe to its hooks; each change asks its hook first and lets an active curse alter it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Christina;
using RensaNix.CatRun.GameFramework.LoadSave;
using RensaNix.CatRun.GameFramework.Template;
using RensaNix.CatRun.Item.Equipment;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Map
{
    public class Player
    {
        /// <summary>The map dice shows 1 to DiceFaces.</summary>
        public const int DiceFaces = 3;

        /// <summary>Food a new day brings, and what AddToMaxStarve adds to the maximum.</summary>
        public const int RestStarve = 3;

        public Func<CurseResult> OnThrowDice;
        public Func<CurseResult> OnStarveChangeBefore;
        public Func<CurseResult> OnStarveChangeBeforeSed;
        public Func<CurseResult> OnHpChangeBefore;
        public Func<CurseResult> OnStartMoveFunc;
        public Func<CurseResult> OnMoneyChangeFunc;
        public Func<CurseResult> OnTimeChangeFunc;

        /// <summary>The role's HP changed (ChristinaManager invokes it).</summary>
        public Action OnUpdateHp;

        /// <summary>The coins or the food changed.</summary>
        public Action OnUpdateState;

        /// <summary>The player waits on the map for the next throw (the argument is the round).</summary>
        public Action<int> OnSendIdleEvtAction;

        public Action OnDeadAction;

        /// <summary>A window of cells (a chest's or the shop's) opens.</summary>
        public Action ShowCellAction;

        private readonly List<EquipmentEntity> _unlockEquip = new List<EquipmentEntity>();

        public Player()
        {
            OnUpdateHp = KeepHp;
        }

        private static LoadSave Save => SingletonBehaviour<LoadSave>.Instance;

        private static MapArchive Archive => Save.MapArchive;

        private static RoleState Role => GameManagerEntry.GetManager<ChristinaManager>().Player;

        private static RoleAttribute HpAttribute => Role.GetAttribute(AttributeName.Hp);

        public int Level
        {
            get => Archive.Level;
            set => Archive.Level = value;
        }

        public int Money
        {
            get => Archive.Money;
            set
            {
                Archive.Money = Math.Max(0, value);
                OnUpdateState?.Invoke();
            }
        }

        public int Starve => Archive.Starve;

        public int MaxStarve => Archive.MaxStarve;

        public int Hp => (int)HpAttribute.CurrentValue;

        public bool IsDead => HpAttribute.CurrentValue <= 0;

        /// <summary>Equipment found for the first time in this run, for the death window.</summary>
        public List<EquipmentEntity> GetUnlockEquip() => _unlockEquip;

        public void ClearUnlockEquip() => _unlockEquip.Clear();

        /// <summary>Records equipment the player got; the save tells whether it is newly unlocked.</summary>
        public void RecordEquip(EquipmentEntity equip)
        {
            if (Save.Unlock.UnlockEquip(equip.Id)) _unlockEquip.Add(equip);
        }

        /// <summary>Leaving the tutorial: more food to carry, and the store is full.</summary>
        public void AddToMaxStarve()
        {
            Archive.MaxStarve += RestStarve;
            Archive.Starve = Archive.MaxStarve;
            OnUpdateState?.Invoke();
        }

        /// <summary>How many nodes the next move goes; curse 1 sets the number.</summary>
        public int ThrowDice()
        {
            CurseResult curse = CurseResult.Of(OnThrowDice);
            return curse.Result ? curse.Params[0] : ZzRandom.Range(1, DiceFaces + 1);
        }

        /// <summary>
        /// What a move costs: one food, and the move's curses, which subscribed to OnStartMoveFunc
        /// in the order 4 (coins), 5 (an item may be lost), 7 (an equipment may be lost).
        /// </summary>
        public void StartMove()
        {
            List<CurseResult> move = CurseResult.All(OnStartMoveFunc);
            if (move.Count > 0 && move[0].Result)
            {
                Money -= move[0].Params[0];
            }
            if (move.Count > 1 && move[1].Result && ZzRandom.Range(0, 100) < move[1].Params[0])
            {
                GameManagerEntry.GetManager<PackListUIManager>().DropLastItem();
            }
            if (move.Count > 2 && move[2].Result && ZzRandom.Range(0, 100) < move[2].Params[0])
            {
                GameManagerEntry.GetManager<EquipBarUIManager>().DropLastEquip();
            }
            ChangeStarve(-1);
        }

        /// <summary>Coins won or lost; curse 8 cuts a gain by its percent.</summary>
        public void ChangeMoney(int delta)
        {
            CurseResult curse = CurseResult.Of(OnMoneyChangeFunc);
            if (delta > 0 && curse.Result)
            {
                delta = delta * (100 - curse.Params[0]) / 100;
            }
            Money += delta;
        }

        /// <summary>
        /// Food eaten (less than zero) or found. Curse 2 makes eating take more, curse 16 makes
        /// it cost HP; food that is lacking is paid in HP.
        /// </summary>
        public void ChangeStarve(int delta)
        {
            if (delta < 0)
            {
                CurseResult more = CurseResult.Of(OnStarveChangeBefore);
                if (more.Result)
                {
                    delta -= more.Params[0];
                }
                CurseResult hurt = CurseResult.Of(OnStarveChangeBeforeSed);
                if (hurt.Result)
                {
                    ChangeHp(-hurt.Params[0]);
                }
                if (Starve + delta < 0)
                {
                    ChangeHp(Starve + delta);
                }
            }
            Archive.Starve = Mathf.Clamp(Starve + delta, 0, MaxStarve);
            OnUpdateState?.Invoke();
        }

        /// <summary>HP lost or healed; curse 3 cuts healing by its percent.</summary>
        public void ChangeHp(int delta)
        {
            CurseResult curse = CurseResult.Of(OnHpChangeBefore);
            if (delta > 0 && curse.Result)
            {
                delta = delta * (100 - curse.Params[0]) / 100;
            }
            HpAttribute.CurrentValue += delta;
        }

        /// <summary>A new day (a new path of the level) brings food; curse 9 cuts it by its percent.</summary>
        public void PassDay()
        {
            int food = RestStarve;
            CurseResult curse = CurseResult.Of(OnTimeChangeFunc);
            if (curse.Result)
            {
                food = food * (100 - curse.Params[0]) / 100;
            }
            ChangeStarve(food);
        }

        /// <summary>Keeps the role's rewards in the saved role, so the next save has them.</summary>
        public void KeepRewards()
        {
            Save.PlayerInfo.Rewards = Role.RewardEntities
                .Select(r => new ArchiveRoleData.ArchiveReward { Id = r.Id, Seeds = r.Seeds.ToList() }).ToList();
        }

        /// <summary>Keeps the role's HP in the saved role, so the next save has it.</summary>
        private void KeepHp()
        {
            Save.PlayerInfo.CurrentHp = Hp;
        }
    }
}
