using System;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;

namespace RensaNix.CatRun.Map
{
    /// <summary>The curse ids active at one hard level or endless round (an id may come twice).</summary>
    [Serializable]
    public class AnArray
    {
        public List<int> CursesIds = new List<int>();
    }

    /// <summary>
    /// The settings of one curse (Curse.Curses, indexed by curse id): its parameters, of which the
    /// last is multiplied by the number of times the curse was chosen when IsMulti is set.
    /// </summary>
    [Serializable]
    public class CurseSingle
    {
        public int[] Params = new int[0];
        public bool IsMulti;

        /// <summary>The term of each curse id; the curse's hook is named beside it.</summary>
        private static readonly string[] Terms =
        {
            "MonsterStimulant",           // 0 BoardManager.OnGetAdtLevel: monsters gain levels
            "CantThrow",                  // 1 Player.OnThrowDice: the map dice shows a set number
            "ConsumeMoreStarveWhenGo",    // 2 Player.OnStarveChangeBefore: a move costs more food
            "ConsumeHpDiscount",          // 3 Player.OnHpChangeBefore: healing is cut
            "ConsumeMoneyWhenGo",         // 4 Player.OnStartMoveFunc: a move costs coins
            "DropItemWhenGo",             // 5 Player.OnStartMoveFunc: a move may lose an item
            "ShopClose",                  // 6 EventManager.OpenShopFunc: shops stay shut
            "DropEquipWhenGo",            // 7 Player.OnStartMoveFunc: a move may lose an equipment
            "NoMoreMoney",                // 8 Player.OnMoneyChangeFunc: coin gains are cut
            "ConsumeStarveDiscount",      // 9 Player.OnTimeChangeFunc: a new day brings less food
            "CantUseRune",                // 10 battle items (UIBattleInteractiveItem) can't be used
            "CantBuildUp",                // 11 BuildUpUIManager.OnInitChooseUI: no build-up
            "CantSold",                   // 12 DragItem.OnSelectUIFunc: nothing can be sold
            "CantUse",                    // 13 MainEventUIManager.OnAvoidNegativeEvents: no escape item against bad events
            "MoreNegativeEvt",            // 14 BoardManager.OnSetNodesType: bad events on event nodes
            "ItemMoreExpensive",          // 15 ShopUIManager.PushUpPrice: shop prices rise
            "ConsumeHpWhenConsumeStarve", // 16 Player.OnStarveChangeBeforeSed: eating food costs HP
            "CantDropItem"                // 17 DragItem.OnSelectUIFuncDrop: items can't be dropped
        };

        /// <summary>The curse's description with its value, for the curse tip.</summary>
        public static string ToString(int curseId, int value) =>
            string.Format(ScriptLocalization.Get("Map/Curses/" + Terms[curseId]), value);
    }

    /// <summary>A curse hook's answer: whether the curse is active, and its parameters when it is.</summary>
    public class CurseResult
    {
        public bool Result;
        public int[] Params;

        /// <summary>The answer of a hook with one subscriber; not met when none has subscribed.</summary>
        public static CurseResult Of(Func<CurseResult> hook) => hook?.Invoke() ?? new CurseResult();

        /// <summary>
        /// The answers of every subscriber of a hook, in the order they subscribed: a plain Invoke
        /// would give only the last one.
        /// </summary>
        public static List<CurseResult> All(Func<CurseResult> hook) =>
            hook == null
                ? new List<CurseResult>()
                : hook.GetInvocationList().Cast<Func<CurseResult>>().Select(f => f()).ToList();
    }

    /// <summary>The chosen curses of every hard level and endless round, as the run saves them.</summary>
    [Serializable]
    public class CurseSave
    {
        public List<AnArray> HardLevel = new List<AnArray>();
        public List<AnArray> EndlessLevel = new List<AnArray>();
    }
}
