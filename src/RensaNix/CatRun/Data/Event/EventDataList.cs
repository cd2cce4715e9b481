/*
 * Asset holding a list of EventData, created from the DataBase/EventData menu.
 */
using System.Collections.Generic;
using UnityEngine;
using RensaNix.CatRun.Map;

namespace RensaNix.CatRun.Data.Event
{
    [CreateAssetMenu(menuName = "DataBase/EventData")]
    public class EventDataList : ScriptableObjectP
    {
        public List<EventData> Datas;
    }
}
