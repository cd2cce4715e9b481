/*
 * Holds fixed path strings for the map level, item, tree count, prefab-to-item, track switch hint
 * and event data assets. Most assets appear twice: once as a project path from "Assets/Resources/"
 * that includes the ".asset" extension, and once relative to the Resources folder with no
 * extension. The second form is the one Unity's Resources.Load expects.
 */
namespace RensaNix.CatRun.Map
{
    /// <summary>
    /// Every member is a static readonly string, so callers read the paths straight from the type
    /// without making an instance.
    /// </summary>
    public class DataPath
    {
        /// <summary>
        /// 全局地图配置数据
        /// </summary>
        public static readonly string MapLearn = "Assets/Resources/ScripableObject/Map/MapLevelData_Learn.asset";
        /// <summary>
        /// The numbered levels follow one pattern: level n is stored at MapLevelData_n.asset, so
        /// adding a level means adding a matching full path and a matching Resources path.
        /// </summary>
        public static readonly string Map0 = "Assets/Resources/ScripableObject/Map/MapLevelData_0.asset";
        public static readonly string Map1 = "Assets/Resources/ScripableObject/Map/MapLevelData_1.asset";
        public static readonly string Map2 = "Assets/Resources/ScripableObject/Map/MapLevelData_2.asset";
        public static readonly string Map3 = "Assets/Resources/ScripableObject/Map/MapLevelData_3.asset";
        public static readonly string Map4 = "Assets/Resources/ScripableObject/Map/MapLevelData_4.asset";
        public static readonly string MapEndless = "Assets/Resources/ScripableObject/Map/MapLevelData_Endless.asset";
        /// <summary>
        /// Each field here names the same asset as the field without the L suffix, with
        /// "Assets/Resources/" and ".asset" removed; for example, Map0 becomes
        /// "ScripableObject/Map/MapLevelData_0" in Map0L.
        /// </summary>
        public static readonly string MapLearnL = "ScripableObject/Map/MapLevelData_Learn";
        public static readonly string Map0L = "ScripableObject/Map/MapLevelData_0";
        public static readonly string Map1L = "ScripableObject/Map/MapLevelData_1";
        public static readonly string Map2L = "ScripableObject/Map/MapLevelData_2";
        public static readonly string Map3L = "ScripableObject/Map/MapLevelData_3";
        public static readonly string Map4L = "ScripableObject/Map/MapLevelData_4";
        public static readonly string MapEndlessL = "ScripableObject/Map/MapLevelData_Endless";
        /// <summary>
        /// 全局道具数据
        /// </summary>
        public static readonly string ItemListL = "ScripableObject/Item/ItemList";
        /// <summary>
        /// From here on, the full project path carries an LA suffix and the Resources path an L
        /// suffix, unlike the map fields above, where the full path has no suffix.
        /// </summary>
        public static readonly string ItemListLA = "Assets/Resources/ScripableObject/Item/ItemList.asset";
        /// <summary>
        /// 树的数量数据
        /// </summary>
        public static readonly string MapTreeNumsListL = "ScripableObject/MapTreeNums/MapTreeNumsList";
        public static readonly string MapTreeNumsListLA = "Assets/Resources/ScripableObject/MapTreeNums/MapTreeNumsList.asset";
        /// <summary>
        /// 地图中游戏物体和道具编号的映射数据
        /// </summary>
        public static readonly string MapItemListL = "ScripableObject/MapPrefabToItem/MapItemList";
        public static readonly string MapItemListLA = "Assets/Resources/ScripableObject/MapPrefabToItem/MapItemList.asset";
        /// <summary>
        /// 轨道切换键提示数据
        /// </summary>
        public static readonly string SwitchInfoListL = "ScripableObject/SwitchInfo/SwitchInfoList";
        public static readonly string SwitchInfoListLA = "Assets/Resources/ScripableObject/SwitchInfo/SwitchInfoList.asset";
        /// <summary>
        /// The three event data pairs follow the same L and LA scheme; if an asset is moved, both
        /// strings of its pair must be changed together or the two loading forms will point at
        /// different places.
        /// </summary>
        public static readonly string MainEventListL = "ScripableObject/MainEvent/MainEventList";
        public static readonly string MainEventListLA = "Assets/Resources/ScripableObject/MainEvent/MainEventList.asset";
        public static readonly string RandomEventListL = "ScripableObject/RandomEvent/RandomEventList";
        public static readonly string RandomEventListLA = "Assets/Resources/ScripableObject/RandomEvent/RandomEventList.asset";
        public static readonly string EventDataListL = "ScripableObject/EventData/EventDataList";
        public static readonly string EventDataListLA = "Assets/Resources/ScripableObject/EventData/EventDataList.asset";
    }
}
