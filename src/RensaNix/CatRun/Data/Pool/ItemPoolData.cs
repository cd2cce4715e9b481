/*
 * Serializable drop pools with an id and a list of entries, each list shown as an Odin inspector
 * table.
 */
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;
using RensaNix.CatRun.Data.Base;

namespace RensaNix.CatRun.Data.Pool
{

	[System.Serializable]public class LevelItemPoolData
	{
		public int Id;

		[TableList]public List<LevelItemDropData> Pool;
	}

	[System.Serializable]public class BaseItemPoolData
	{
		public int Id;

		[TableList]public List<ItemDropData> Pool;
	}
}
