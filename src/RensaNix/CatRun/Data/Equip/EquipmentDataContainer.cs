/*
 * Unity asset type that can be created from the editor's Container/Equipment menu.
 */
using UnityEngine;

namespace RensaNix.CatRun.Data.Equip
{
    [CreateAssetMenu(menuName = "Container/Equipment")]
    public class EquipmentDataContainer : RensaNix.CatRun.Data.Base.BaseDataContainer<EquipmentData>
    {
    }


}
