/*
 * Serializable drop entry for an item at a given level, with helpers that pack the id and level
 * into one integer.
 */
using UnityEngine;

namespace RensaNix.CatRun.Data.Base
{
	[System.Serializable]public class LevelItemDropData
	{
		public int Id;

		public int Level;

		public float Probability;
		public Vector2Int GetIdLevel()
		{
			return new Vector2Int(Id, Level);
		}
		public int GetIdLevelCombine()
		{
			// Packing only round-trips when Level is 0–9, e.g. Id 12, Level 3 gives 123, which
			// parses back to (12, 3).
			return Id * 10 + Level;
		}
		public static Vector2Int ParseIdLevelCombine(int num)
		{
			return new Vector2Int(num / 10, num % 10);
		}



	}
}
