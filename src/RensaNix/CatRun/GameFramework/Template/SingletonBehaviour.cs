/*
 * A generic MonoBehaviour singleton. Instance creates a GameObject carrying T on first use when no
 * instance exists. Awake keeps the first instance and destroys any later duplicate. It also keeps
 * the survivor's GameObject alive across scene loads.
 */
using UnityEngine;

namespace RensaNix.CatRun.GameFramework.Template
{
    public class SingletonBehaviour<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T _instance;
        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The new object is named after the component type, which makes the lazily
                    // created instance easy to find in the hierarchy.
                    _instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return _instance;
            }
        }

        protected virtual void Awake()
        {
            if (_instance == null)
            {
                _instance = GetComponent<T>();
            }
            else
            {
                // This destroys the whole duplicate GameObject, together with every other
                // component on it.
                Destroy(gameObject);
                return;
            }
            DontDestroyOnLoad(gameObject);
        }
    }
}
