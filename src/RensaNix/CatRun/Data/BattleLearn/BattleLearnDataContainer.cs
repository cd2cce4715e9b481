/*
 * Asset type fixing the generic container to BattleLearnData, created from the
 * Container/BattleLearnDataContainer menu.
 */
using RensaNix.CatRun.Data.Base;
using UnityEngine;

namespace RensaNix.CatRun.Data.BattleLearn
{
    [CreateAssetMenu(menuName = "Container/BattleLearnDataContainer")]

    public class BattleLearnDataContainer : BaseDataContainer<BattleLearnData>
    {
    }
}
