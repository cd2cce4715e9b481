/*
 * Asset type fixing the generic container to PassiveAbilityData, created from the
 * Container/Passive Ability menu.
 */
using UnityEngine;

namespace RensaNix.CatRun.Data.Base
{
    [CreateAssetMenu(menuName = "Container/Passive Ability")]

    public class PassiveAbilityDataContainer : BaseDataContainer<PassiveAbilityData>
    {
        
    }
}
