/*
 * Keeps reusable instances of the prefabs listed in _items, looked up by name. Spawn pops a parked
 * instance from that name's stack or instantiates a new one, then reparents it, activates it and
 * notifies its IPoolCallback components; Despawn reverses these steps and pushes it back. _spawned
 * maps each live instance to its entry, so Despawn rejects anything Spawn did not hand out.
 * Entries with a positive DespawnDelay get a timer coroutine, which a manual Despawn stops first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Map.GameFramework.Pool
{
    /// <summary>
    /// 对象池: 按名字取出场景登记的预制体的实例, 用完放回复用.
    /// 实例名为预制体名加序号(如 HandCard001); DespawnDelay 大于 0 的(特效)取出后到时自动放回.
    /// </summary>
    public class PoolManager : GameManagerComponent
    {
        [Serializable]
        public class PoolItem
        {
            public string Name;
            public GameObject Prefab;
            public float DespawnDelay;
        }

        [SerializeField]
        private List<PoolItem> _items = new List<PoolItem>();

        private readonly Dictionary<string, Stack<Transform>> _pooled = new Dictionary<string, Stack<Transform>>();
        private readonly Dictionary<Transform, PoolItem> _spawned = new Dictionary<Transform, PoolItem>();
        private readonly Dictionary<string, int> _counts = new Dictionary<string, int>();
        private readonly Dictionary<Transform, Coroutine> _despawnTimers = new Dictionary<Transform, Coroutine>();

        /// <summary>
        /// 取出名为 prefabName 的实例, 放到 parent 下并激活
        /// </summary>
        public Transform Spawn(string prefabName, Transform parent)
        {
            // If two entries share a name, Find returns the first one.
            PoolItem item = _items.Find(poolItem => poolItem.Name == prefabName);
            if (item == null)
            {
                Debug.LogError("No pooled prefab named " + prefabName);
                return null;
            }

            Transform instance;
            if (_pooled.TryGetValue(prefabName, out Stack<Transform> stack) && stack.Count > 0)
            {
                instance = stack.Pop();
            }
            else
            {
                // For a name not seen yet, TryGetValue leaves count at 0, so the first instance of
                // "HandCard" is numbered 1 and named HandCard001.
                _counts.TryGetValue(prefabName, out int count);
                _counts[prefabName] = ++count;
                instance = Instantiate(item.Prefab, transform).transform;
                instance.name = prefabName + count.ToString("000");
            }
            _spawned[instance] = item;
            // With worldPositionStays false, the instance keeps its local position, rotation and
            // scale under the new parent.
            instance.SetParent(parent, false);
            instance.gameObject.SetActive(true);
            // Passing true also reaches components on inactive children.
            foreach (IPoolCallback callback in instance.GetComponentsInChildren<IPoolCallback>(true))
            {
                callback.OnSpawned();
            }
            if (item.DespawnDelay > 0)
            {
                // The coroutine is stored by instance so that Despawn can stop it.
                _despawnTimers[instance] = StartCoroutine(DespawnLater(instance, item.DespawnDelay));
            }
            return instance;
        }

        /// <summary>
        /// 放回池中: 隐藏并挂回对象池下
        /// </summary>
        public void Despawn(Transform instance)
        {
            if (!_spawned.TryGetValue(instance, out PoolItem item))
            {
                Debug.LogError(instance.name + " was not spawned by the pool");
                return;
            }
            _spawned.Remove(instance);
            // Stopping the timer here keeps it from despawning this instance again after it has
            // been spawned anew.
            if (_despawnTimers.TryGetValue(instance, out Coroutine timer))
            {
                StopCoroutine(timer);
                _despawnTimers.Remove(instance);
            }
            foreach (IPoolCallback callback in instance.GetComponentsInChildren<IPoolCallback>(true))
            {
                callback.OnDespawned();
            }
            instance.gameObject.SetActive(false);
            instance.SetParent(transform, false);
            // A name's stack is created the first time one of its instances is returned.
            if (!_pooled.ContainsKey(item.Name))
            {
                _pooled[item.Name] = new Stack<Transform>();
            }
            _pooled[item.Name].Push(instance);
        }

        /// <summary>
        /// 名为 prefabName 的在用实例
        /// </summary>
        public List<Transform> GetSpawnedItems(string prefabName)
        {
            // ToList copies the keys, which lets DespawnAllOfItem remove entries from _spawned
            // while it walks the list.
            return _spawned.Where(pair => pair.Value.Name == prefabName).Select(pair => pair.Key).ToList();
        }

        public void DespawnAllOfItem(string prefabName)
        {
            GetSpawnedItems(prefabName).ForEach(Despawn);
        }

        private IEnumerator DespawnLater(Transform instance, float delay)
        {
            yield return new WaitForSeconds(delay);
            // The timer entry is removed before Despawn, so Despawn does not stop the coroutine
            // that is calling it.
            _despawnTimers.Remove(instance);
            Despawn(instance);
        }
    }
}
