/*
 * The board of the current level: its paths of nodes from the level's MapLevelData, the player's
 * node, the seed of the node's events and what became of the node (SetCurProperty). A move goes
 * on node by node and stops at the first node that holds something; past a path's end the next
 * path, a new day, begins.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.LoadSave;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Map
{
    public class BoardManager : GameManagerComponent
    {
        private static readonly string[] LevelPaths =
        {
            DataPath.Map0L, DataPath.Map1L, DataPath.Map2L, DataPath.Map3L, DataPath.Map4L
        };

        private static BoardManager _current;

        public Func<CurseResult> OnGetAdtLevel;
        public Func<CurseResult> OnSetNodesType;

        private int _path;
        private int _index;
        private int _seed;

        public MapLevelData LevelData { get; private set; }

        /// <summary>What became of the current node: 0 declined or nothing, 1 a monster to fight.</summary>
        public int CurProperty { get; private set; }

        /// <summary>The current node's event randomness, seeded by InitEvtSeed.</summary>
        public System.Random EvtRandom { get; private set; } = new System.Random();

        protected override void Awake()
        {
            base.Awake();
            _current = this;
        }

        public static TreeNode GetCurrentNode()
        {
            return _current.LevelData.Pathmap[_current._path].Nodes[_current._index];
        }

        /// <summary>Lays the board of a level (endless mode has its own) at its first node.</summary>
        public void InitBoard(int level, bool endless)
        {
            string path = endless ? DataPath.MapEndlessL : LevelPaths[level];
            LevelData = Resources.Load<MapLevelData>(path);
            _path = 0;
            _index = 0;
            _seed = ZzRandom.Range(0, int.MaxValue / 2);
            CurProperty = 0;
            SetNodesType();
        }

        /// <summary>Numbers the nodes; curse 14 gives its percent of the event nodes a bad event (AfterStarveEvents).</summary>
        private void SetNodesType()
        {
            CurseResult curse = CurseResult.Of(OnSetNodesType);
            foreach (PathGather path in LevelData.Pathmap)
            {
                for (int i = 0; i < path.Nodes.Count; i++)
                {
                    TreeNode node = path.Nodes[i];
                    node.Index = i;
                    if (curse.Result && node.nodeEvent.type == NodeEvent.Event && LevelData.AfterStarveEvents?.Count > 0
                        && ZzRandom.Range(0, 100) < curse.Params[0])
                    {
                        node.nodeEvent.otherParams = new[] { LevelData.AfterStarveEvents[ZzRandom.Range(0, LevelData.AfterStarveEvents.Count)] };
                    }
                }
            }
        }

        public void InitEvtSeed()
        {
            EvtRandom = new System.Random(_seed + _path * 1000 + _index);
        }

        public void SetCurProperty(int property)
        {
            CurProperty = property;
        }

        /// <summary>The path (round) of the level the player is on, from 1.</summary>
        public int GetCurrentPath()
        {
            return _path + 1;
        }

        /// <summary>The endless round that the next faith panel opens, from 1.</summary>
        public int GetRound()
        {
            return LoadSave.Instance.Unlock.EndlessUpNewIns.GetWorldRound() + 1;
        }

        /// <summary>Levels the monsters gain over the player's level (curse 0).</summary>
        public int GetAdtLevel()
        {
            CurseResult curse = CurseResult.Of(OnGetAdtLevel);
            return curse.Result ? curse.Params[0] : 0;
        }

        /// <summary>Goes up to steps nodes on, stopping at the first node that holds something.</summary>
        public void Move(int steps)
        {
            CurProperty = 0;
            for (int i = 0; i < steps; i++)
            {
                if (_index + 1 < LevelData.Pathmap[_path].Nodes.Count)
                {
                    _index++;
                }
                else if (_path + 1 < LevelData.Pathmap.Count)
                {
                    _path++;
                    _index = 0;
                    GameDef.Get.Player.PassDay();
                }
                else
                {
                    break;
                }
                if (GetCurrentNode().nodeEvent.type != NodeEvent.Empty) break;
            }
        }

        /// <summary>The monsters of the current node: its own, the level's bosses, or one of its path's.</summary>
        public List<int> GetNodeMonsters()
        {
            TreeNode node = GetCurrentNode();
            if (node.nodeEvent.otherParams.Length > 0) return new List<int>(node.nodeEvent.otherParams);
            if (node.bBoss) return new List<int>(LevelData.Bosses);
            int[] monsters = LevelData.NormalMonsters[Math.Min(_path, LevelData.NormalMonsters.Length - 1)].Monsters;
            return new List<int> { monsters[EvtRandom.Next(monsters.Length)] };
        }
    }
}
