/*
 * Stand-in for the Unity UI pieces that the map's windows touch besides those in UI.cs: the
 * Canvas that a tip's position is worked out from, an Image's sprite, a Dropdown's chosen value,
 * and the EventTrigger that passes a pointer entering or leaving to the methods the inspector
 * wired.
 */
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public partial class Canvas : Behaviour
    {
    }
}

namespace UnityEngine.UI
{
    public partial class Image
    {
        [SerializeField] private Sprite m_Sprite;

        public Sprite sprite
        {
            get => m_Sprite;
            set => m_Sprite = value;
        }
    }

    public partial class Dropdown : Selectable
    {
        [SerializeField] private int m_Value;

        public int value
        {
            get => m_Value;
            set => m_Value = value;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public enum EventTriggerType
    {
        PointerEnter = 0,
        PointerExit = 1
    }

    public partial class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        public partial class TriggerEvent : UnityEvent<BaseEventData>
        {
        }

        public partial class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerEnter;
            public TriggerEvent callback = new TriggerEvent();
        }

        public List<Entry> triggers = new List<Entry>();

        private void Execute(EventTriggerType id, BaseEventData data)
        {
            foreach (Entry entry in triggers.ToArray())
                if (entry.eventID == id) entry.callback.Invoke(data);
        }

        public void OnPointerEnter(PointerEventData eventData) => Execute(EventTriggerType.PointerEnter, eventData);

        public void OnPointerExit(PointerEventData eventData) => Execute(EventTriggerType.PointerExit, eventData);
    }
}
