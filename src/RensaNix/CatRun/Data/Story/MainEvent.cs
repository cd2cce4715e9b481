/*
 * Declares an asset listing MainEvent records. Each record holds an Id, a multi-line description
 * and a table of SinglePage entries, laid out for the inspector with column widths.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.Attributes;
using RensaNix.CatRun.Map;

namespace RensaNix.CatRun.Data.Story
{
		[CreateAssetMenu(menuName = "DataBase/MainEvent")]
		public class MainEventList : ScriptableObjectP
		{
				public List<MainEvent> Datas;
				/// <summary>
				/// Orders events by ascending Id.
				/// </summary>
				private int SortByItemDataId(MainEvent item1, MainEvent item2)
				{
						return item1.Id.CompareTo(item2.Id);
				}
		}

		[Serializable]
		public class MainEvent
		{
				[TableColumnWidth(70)]
				public int Id;
				[Multiline(20)]
				[TableColumnWidth(200)]
				public string Desc;
				[TableList]
				public List<SinglePage> Pages;
		}
}
