using System;
using UnityEngine;

namespace RensaNix.CatRun.Map
{
    /// <summary>A node of the board, as the level data lists it in its paths.</summary>
    [Serializable]
    public class TreeNode
    {
        /// <summary>A boss's node: its battle can't be run from.</summary>
        public bool bBoss;

        public NodeEvent nodeEvent = new NodeEvent();

        /// <summary>The node's place along its path, set when the board is laid.</summary>
        [NonSerialized]
        public int Index;

        public Vector3 GetPos()
        {
            return new Vector3(Index, 0f, 0f);
        }
    }

    /// <summary>What waits on a node.</summary>
    [Serializable]
    public class NodeEvent
    {
        public const int Empty = 0;
        public const int Event = 1;
        public const int Monster = 2;
        public const int Chest = 3;
        public const int Shop = 4;
        /// <summary>The level's last node: reaching it ends the level.</summary>
        public const int End = 5;

        public int type;

        /// <summary>A golden chest asks needMoney coins to open.</summary>
        public bool bGolden;
        public int needMoney;

        /// <summary>A chest's equipment ids, a monster node's monster ids, an event node's event id.</summary>
        public int[] otherParams = new int[0];
    }
}
