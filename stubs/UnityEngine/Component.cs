/*
 * Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour: what lives on a
 * GameObject. MonoBehaviour's messages (Awake, OnEnable, Start, Update, ...) are found by name
 * whatever their access and called by the FrameLoop; coroutines and Invoke run on its clock.
 */
using System.Collections;

namespace UnityEngine
{
    public partial class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponents<T>() => gameObject.GetComponents<T>();

        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

        public T GetComponentInChildren<T>(bool includeInactive) => gameObject.GetComponentInChildren<T>(includeInactive);

        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();

        public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObject.GetComponentsInChildren<T>(includeInactive);

        public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);
    }

    public partial class Behaviour : Component
    {
        private bool _enabled = true;

        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                FrameLoop.RefreshActivation(gameObject);
            }
        }

        public bool isActiveAndEnabled => _enabled && gameObject != null && gameObject.activeInHierarchy;
    }

    public partial class MonoBehaviour : Behaviour
    {
        internal bool AwakeCalled;
        internal bool StartCalled;
        internal bool EnableCalled;

        public Coroutine StartCoroutine(IEnumerator routine) => FrameLoop.StartCoroutine(this, routine);

        public void StopCoroutine(Coroutine routine) => FrameLoop.StopCoroutine(this, c => c == routine);

        public void Invoke(string methodName, float time) => FrameLoop.Invoke(this, methodName, time, -1f);

        /// <summary>
        /// A repeatRate of zero or less makes the loop run the method only once here, since it
        /// repeats only positive rates, while Unity throws for such a rate.
        /// </summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            FrameLoop.Invoke(this, methodName, time, repeatRate);

        public void CancelInvoke(string methodName) => FrameLoop.CancelInvoke(this, methodName);
    }
}
