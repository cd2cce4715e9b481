/*
 * Asset type fixing the generic container to ClassData, created from the Container/ClassData menu.
 */
using UnityEngine;
using RensaNix.CatRun.Data.Base;

namespace RensaNix.CatRun.Data.Class
{
    [CreateAssetMenu(menuName = "Container/ClassData")]

    public class ClassDataContainer : BaseDataContainer<ClassData>
    {
        
    }
}
