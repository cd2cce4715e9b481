using UnityEngine;

namespace RensaNix.CatRun.Map
{
    /// <summary>
    /// 游戏数据表 (道具, 事件, 主线, 地图等) 的 ScriptableObject 基类; 由 Resources.Load 按 DataPath 读取
    /// </summary>
    public class ScriptableObjectP : ScriptableObject
    {
    }
}
