/*
 * Serializable drop entry pairing an item id and name with a probability.
 */
namespace RensaNix.CatRun.Data.Base
{
	[System.Serializable]public class ItemDropData
	{
		public int Id;

		public string Name;

		public float Probability;
	}
}
