/*
 * Pairs an item id with its selection weight; ToString prints them as "id:weight".
 */
using System;

namespace RensaNix.CatRun.Data.Base
{
    [Serializable]
    public class ItemWeightData
    {
        public int Id;
        public int Weight;

        public override string ToString()
        {
            return $"{this.Id}:{this.Weight}";
        }
    }
}
