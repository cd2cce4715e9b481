/*
 * Namespaces that the map's windows and the procedure's tasks import and use nothing from
 * (RoleInfoUITip, PassInfoUIManager, ShopUITip, RoleEventStartShow, ShowItemStartShow): each only
 * has to exist for their usings to compile.
 */
namespace RensaNix.CatRun.Skill
{
    internal static class SkillNamespace
    {
    }
}

namespace RensaNix.CatRun.Effect
{
    internal static class EffectNamespace
    {
    }
}

namespace RensaNix.CatRun.AI
{
    internal static class AINamespace
    {
    }
}

namespace RensaNix.CatRun.GameFramework.UI
{
    internal static class UINamespace
    {
    }
}

// MapLevelData imports these; its field types live in RensaNix.CatRun.Map (MapLevelDataTypes.cs).
namespace RensaNix.CatRun.Data.CoinData
{
    internal static class CoinDataNamespace
    {
    }
}

namespace RensaNix.CatRun.Data.DropItem
{
    internal static class DropItemNamespace
    {
    }
}

namespace RensaNix.CatRun.Data.RandomEvent
{
    internal static class RandomEventNamespace
    {
    }
}

namespace RensaNix.CatRun.Data.RandomTreasure
{
    internal static class RandomTreasureNamespace
    {
    }
}
