/*
 * Stand-in for the Unity engine's GameObject: a named object with a Transform, a list of
 * components and an active flag. Adding a component or changing activation runs the MonoBehaviour
 * messages (Awake, OnEnable, OnDisable) through the FrameLoop, as the engine does.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();
        private bool _activeSelf = true;
        internal bool IsPersistent;

        public GameObject(string name)
        {
            _name = name;
            transform = new Transform { gameObject = this };
            Components.Add(transform);
            FrameLoop.Register(this);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get; private set; }

        public GameObject gameObject => this;

        public bool activeSelf => _activeSelf;

        public bool activeInHierarchy => _activeSelf && !IsDestroyed &&
                                         (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (_activeSelf == value) return;
            _activeSelf = value;
            FrameLoop.RefreshActivation(this);
        }

        internal void SetActiveSilently(bool value) => _activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            Component c = AddComponentSilently(componentType);
            FrameLoop.RefreshActivation(this);
            return c;
        }

        /// <summary>
        /// No [DisallowMultipleComponent] check is made, so a second such component is added here,
        /// where Unity refuses it.
        /// </summary>
        internal Component AddComponentSilently(Type componentType)
        {
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type needed in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                {
                    if (needed != null && GetComponent(needed) == null)
                        AddComponentSilently(needed.IsAbstract ? FrameLoop.DefaultConcreteType(needed) : needed);
                }
            }
            var c = (Component)Cloner.CreateInstance(componentType);
            c.gameObject = this;
            if (c is RectTransform rect && !(transform is RectTransform))
            {
                transform.MoveTo(rect);
                Components[Components.IndexOf(transform)] = rect;
                transform = rect;
                return rect;
            }
            Components.Add(c);
            if (c is MonoBehaviour mb) FrameLoop.Register(mb);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) =>
            Components.FirstOrDefault(c => !c.IsDestroyed && type.IsInstanceOfType(c));

        public T[] GetComponents<T>() => Components.Where(c => !c.IsDestroyed).OfType<T>().ToArray();

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);

        public T GetComponentInChildren<T>(bool includeInactive) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);

        public T[] GetComponentsInChildren<T>(bool includeInactive) =>
            transform.SelfAndDescendants()
                .Where(t => includeInactive || t.gameObject.activeInHierarchy)
                .SelectMany(t => t.gameObject.GetComponents<T>()).ToArray();

        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>())
                FrameLoop.CallMessage(mb, methodName, value == null ? null : new[] { value });
        }

        /// <summary>
        /// Only the exact name is matched, so a path such as "Parent/Child" finds nothing in this
        /// stub, while Unity's GameObject.Find resolves such a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) =>
            FrameLoop.AllGameObjects().FirstOrDefault(g => g.activeInHierarchy && g.name == name);
    }
}
