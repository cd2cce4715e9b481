/*
 * Data-only asset grouping a map level's settings under the inspector foldouts ID, Path, Event,
 * CoinsAfterDead, Treasure, Monster, EndlessPool, MaxEquipNum, PathMaterial, Tree, Puts, Bg and
 * Pool name. Field initializers set the values a newly created asset starts with. Assets that
 * already exist keep their serialized values instead.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using RensaNix.CatRun.Data.CoinData;
using RensaNix.CatRun.Data.DropItem;
using RensaNix.CatRun.Data.MapItem;
using RensaNix.CatRun.Data.RandomEvent;
using RensaNix.CatRun.Data.RandomTreasure;
using UnityEngine;

namespace RensaNix.CatRun.Map
{
    [CreateAssetMenu(menuName = "DataBase/MapLevelData")]
    public class MapLevelData : ScriptableObjectP
    {
        [FoldoutGroup("ID")]
        public int Id;
        //Path
        [FoldoutGroup("Path")] 
        public int RoundMax = 8;
        [FoldoutGroup("Path")] 
        public int PathLong = 20;
        [FoldoutGroup("Path")]
        public bool IfRightAngle;
        /// <summary>
        /// Pathmap starts as an empty list rather than null, as does PutsNumList; the other lists
        /// and arrays have no initializer.
        /// </summary>
        [FoldoutGroup("Path")]
        public List<PathGather> Pathmap = new List<PathGather>();
        
        //Event
        [FoldoutGroup("Event")] 
        public List<EventList> RandomEvents;
        
        /// <summary>
        /// Plain int lists, unlike RandomEvents, which holds EventList entries.
        /// </summary>
        [FoldoutGroup("Event")]
        public List<int> GainRandomEvents;
        [FoldoutGroup("Event")]
        public List<int> AfterStarveEvents;
        [FoldoutGroup("CoinsAfterDead")]
        public int[] CoinsAfterDead;
        
        //Treasure
        [FoldoutGroup("Treasure")]
        public List<float> TreasurePoolNum;

        //Monster
        [FoldoutGroup("Monster")] 
        public int RandomMonsterMax = 5;
        /// <summary>
        /// Normal monsters are SegmentData entries, while the elite, treasure and boss sets below
        /// are int arrays.
        /// </summary>
        [FoldoutGroup("Monster")] 
        public SegmentData[] NormalMonsters;
        [FoldoutGroup("Monster")]
        public int[] ElitesMonsters;
        [FoldoutGroup("Monster")]
        public int[] TreasureMonster;

        [FoldoutGroup("Monster")]
        public int[] Bosses;
        //EndlessPool
        [FoldoutGroup("EndlessPool")]
        public EndlessPool EndlessPool;

        [FoldoutGroup("MaxEquipNum")]
        public int MaxEquipNum = 3;
        //PathMaterial
        [FoldoutGroup("PathMaterial")]
        public int MaterialNum;
        //Tree
        [FoldoutGroup("Tree")]
        public int[] TreeNumList;
        [FoldoutGroup("Tree")]
        public float TreeDist = 1;
        [FoldoutGroup("Tree")]
        public int NumPerLine;
        /// <summary>
        /// Defaults to a two-element array holding 8, then 10.
        /// </summary>
        [FoldoutGroup("Tree")]
        public int[] TreeScale = {8,10} ;
        [FoldoutGroup("Tree")]
        public float[] RatioList;
        //Puts
        [FoldoutGroup("Puts")]
        public List<NumberList> PutsNumList = new List<NumberList>();
        /// <summary>
        /// Defaults to 2, just as TreeDist defaults to 1.
        /// </summary>
        [FoldoutGroup("Puts")]
        public float PutsDist = 2;
        [FoldoutGroup("Bg")]
        public float FloorTiling;
        [FoldoutGroup("Bg")]
        public float FloorGrayScale;
        [FoldoutGroup("Bg")]
        public int BgImageNum;
        //PoolName
        [FoldoutGroup("Pool name")]
        public string FloorPoolName = "FloorPool";
        /// <summary>
        /// The pool-name fields default to FloorPool, TreePool, LandMarkPool, BackGroundPool,
        /// CloudPool and PutsPool; assets that already store other strings keep theirs.
        /// </summary>
        [FoldoutGroup("Pool name")]
        public string TreePoolName = "TreePool";
        [FoldoutGroup("Pool name")]
        public string LandMarkPoolName = "LandMarkPool";
        [FoldoutGroup("Pool name")]
        public string BgPoolName = "BackGroundPool";
        [FoldoutGroup("Pool name")]
        public string CloudPoolName = "CloudPool";
        [FoldoutGroup("Pool name")]
        public string PutsPoolName = "PutsPool";
    }
}
