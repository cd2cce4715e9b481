using System;
using I2.Loc;

namespace RensaNix.CatRun.Data.Event
{
    /// <summary>
    /// 地图事件: Type (Event.EventType 的值: 0 生命, 1 金钱, 2 饥饿) 改变 Value,
    /// 持续 Duration 次移动 (0 为只生效一次), Desc 为说明
    /// </summary>
    [Serializable]
    public class EventData
    {
        public int Id;
        public int Type;
        public int Value;
        public int Duration;
        public LocalizedString Desc;
    }
}
