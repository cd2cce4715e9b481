/*
 * Serializable dice ability value: an ability id, its numeric parameters and an attach count, with
 * a tolerant equality check.
 */
using Sirenix.OdinInspector;
using System.Linq;
using UnityEngine;
using RensaNix.CatRun.Attributes;

namespace RensaNix.CatRun.Data.Base
{
	[System.Serializable]public class DiceAbilityValueData
	{
		[LinkDiceAbility,Title("")]
		public int Id;
		public float[] Parameters;

		public int AttachNum;

		public bool IsEquals(DiceAbilityValueData data)
		{
			// Parameters are compared pairwise with Mathf.Approximately, so tiny float differences
			// still count as equal.
			if(Id == data.Id && AttachNum == data.AttachNum && Parameters.Length == data.Parameters.Length)
			{
				return Parameters.Zip(data.Parameters, Mathf.Approximately).All(result=>result);
			}
			else
			{
				return false;
			}
		}
	}
}
