using System;
using System.Collections.Generic;

namespace RensaNix.CatRun.Map
{
    /// <summary>One path of a level, walked as one round: its nodes in order.</summary>
    [Serializable]
    public class PathGather
    {
        public List<TreeNode> Nodes = new List<TreeNode>();
    }

    /// <summary>The random events that an event node of a round draws from (event ids).</summary>
    [Serializable]
    public class EventList
    {
        public List<int> Events = new List<int>();
    }

    /// <summary>The monsters that a monster node of a round draws from (monster ids).</summary>
    [Serializable]
    public class SegmentData
    {
        public int[] Monsters = new int[0];
    }

    /// <summary>Endless mode's pool settings of a level; nothing of the run reads them yet.</summary>
    [Serializable]
    public class EndlessPool
    {
    }

    /// <summary>How many decorations a line of the board gets; only the map's art reads it.</summary>
    [Serializable]
    public class NumberList
    {
    }
}
