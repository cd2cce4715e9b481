/*
 * Groups weighted item entries under a pool id, shown as an editable table in the inspector.
 */
using System;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using RensaNix.CatRun.Data.Base;

namespace RensaNix.CatRun.Data.Pool
{
    [Serializable]
    public class ItemWeightPoolData
    {
        public int Id;

        [TableList] public List<ItemWeightData> Pool;
    }
}
