/*
 * Stand-in for the Unity engine's UnityEngine.Object: the base of every engine object, with
 * Unity's null semantics (a destroyed object compares equal to null), Destroy at the end of the
 * frame, DontDestroyOnLoad and Instantiate as a deep copy of the serialized fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public partial class Object
    {
        private static int _nextId;
        private readonly int _id = ++_nextId;
        internal string _name;

        internal bool IsDestroyed;

        public string name
        {
            get => this is Component c ? c.gameObject.name : _name;
            set
            {
                if (this is Component c) c.gameObject._name = value;
                else _name = value;
            }
        }

        /// <summary>Engine state that a copy takes along besides the serialized fields.</summary>
        internal virtual void CopyStateTo(Object copy) { }

        private static bool IsNull(Object o) => ReferenceEquals(o, null) || o.IsDestroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a), bNull = IsNull(b);
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => !IsNull(o);

        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);

        public override int GetHashCode() => _id;

        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            FrameLoop.ScheduleDestroy(obj, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.IsPersistent = true;
        }

        /// <summary>
        /// Only components are searched, so FindObjectsOfType&lt;GameObject&gt;() gives an empty
        /// array in this stub, while Unity returns the active GameObjects.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            FrameLoop.AllGameObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.GetComponents<Component>().OfType<T>()).ToArray();

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null, false);

        public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false);

        public static T Instantiate<T>(T original, Transform parent, bool instantiateInWorldSpace) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) return (T)Cloner.CloneAsset(original);
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject clone = Cloner.CloneHierarchy(source, map);
            clone.name = source.name + "(Clone)";
            if (parent != null) clone.transform.SetParentSilently(parent, instantiateInWorldSpace);
            FrameLoop.RefreshActivation(clone);
            return original is GameObject ? (T)(Object)clone : (T)map[original];
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            FrameLoop.BeginDeferral();
            T result;
            try
            {
                result = Instantiate(original, parent, true);
                GameObject go = result as GameObject ?? (result as Component)?.gameObject;
                go.transform.position = position;
                go.transform.rotation = rotation;
            }
            finally
            {
                FrameLoop.EndDeferral();
            }
            return result;
        }
    }

    /// <summary>
    /// Copies objects the way Unity's serializer does: the serialized fields (public, or marked
    /// [SerializeField]) are copied by value, and references to objects inside the copied hierarchy
    /// are pointed at their copies.
    /// </summary>
    internal static partial class Cloner
    {
        internal static GameObject CloneHierarchy(GameObject source, Dictionary<object, object> map)
        {
            var pairs = new List<(Component, Component)>();
            GameObject clone = CloneObjects(source, map, pairs);
            foreach (var (src, dst) in pairs) CopySerializedFields(src, dst, map, 0);
            return clone;
        }

        private static GameObject CloneObjects(GameObject source, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            FrameLoop.BeginDeferral();
            try
            {
                var clone = new GameObject(source.name);
                clone.SetActiveSilently(source.activeSelf);
                map[source] = clone;
                if (source.transform is RectTransform sourceRect)
                    ((RectTransform)clone.AddComponentSilently(typeof(RectTransform))).sizeDelta = sourceRect.sizeDelta;
                Transform st = source.transform, ct = clone.transform;
                map[st] = ct;
                ct.localPosition = st.localPosition;
                ct.localRotation = st.localRotation;
                ct.localScale = st.localScale;
                foreach (Component c in source.Components.ToList())
                {
                    if (c is Transform) continue;
                    Component copy = clone.AddComponentSilently(c.GetType());
                    map[c] = copy;
                    pairs.Add((c, copy));
                }
                foreach (Transform child in st.Children.ToList())
                {
                    GameObject childClone = CloneObjects(child.gameObject, map, pairs);
                    childClone.transform.SetParentSilently(ct, false);
                }
                return clone;
            }
            finally
            {
                FrameLoop.EndDeferral(refresh: false);
            }
        }

        internal static Object CloneAsset(Object original)
        {
            var copy = (Object)CreateInstance(original.GetType());
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance) { [original] = copy };
            CopySerializedFields(original, copy, map, 0);
            original.CopyStateTo(copy);
            copy.name = original.name + "(Clone)";
            return copy;
        }

        internal static object CreateInstance(Type type)
        {
            if (type.IsValueType) return Activator.CreateInstance(type);
            return type.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public |
                                       System.Reflection.BindingFlags.NonPublic, Type.EmptyTypes) != null
                ? Activator.CreateInstance(type, true)
                : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
        }

        internal static IEnumerable<System.Reflection.FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public |
                                              System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
                    if (!IsSerializable(f.FieldType)) continue;
                    yield return f;
                }
            }
        }

        private static bool IsSerializable(Type t)
        {
            if (t.IsArray) return IsSerializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(t.GetGenericArguments()[0]);
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) ||
                   (t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t));
        }

        internal static void CopySerializedFields(object src, object dst, Dictionary<object, object> map, int depth)
        {
            foreach (var f in SerializedFields(src.GetType()))
                f.SetValue(dst, CopyValue(f.GetValue(src), map, depth + 1));
        }

        private static object CopyValue(object value, Dictionary<object, object> map, int depth)
        {
            // A null field of a plain serializable class stays null in the copy, while Unity's
            // serializer fills such a field with a new instance; past depth 10 the copy is given
            // the same object rather than a copy of it.
            if (value == null || depth > 10) return value;
            if (value is Object uo) return map.TryGetValue(uo, out var mapped) ? mapped : uo;
            Type type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || value is string) return value;
            if (value is Array array)
            {
                var copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map, depth), i);
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (System.Collections.IList)Activator.CreateInstance(type);
                foreach (var item in (System.Collections.IList)value) list.Add(CopyValue(item, map, depth));
                return list;
            }
            object result = CreateInstance(type);
            CopySerializedFields(value, result, map, depth);
            return result;
        }
    }
}
