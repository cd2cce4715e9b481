/*
 * Stand-in for the SimpleObjectPool and PooledObject scripts (from Unity's UI samples) that the
 * death window takes its equipment icons from: the pool hands out copies of its prefab, each
 * marked with the pool it came from, and takes them back inactive for the next use.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class SimpleObjectPool : MonoBehaviour
{
    public GameObject prefab;

    private readonly Stack<GameObject> _inactive = new Stack<GameObject>();

    public GameObject GetObject(Vector3 position)
    {
        GameObject go;
        if (_inactive.Count > 0)
        {
            go = _inactive.Pop();
        }
        else
        {
            go = Instantiate(prefab);
            go.AddComponent<PooledObject>().pool = this;
        }
        go.transform.SetParent(null, false);
        go.transform.position = position;
        go.SetActive(true);
        return go;
    }

    public void ReturnObject(GameObject go)
    {
        go.transform.SetParent(transform, false);
        go.SetActive(false);
        _inactive.Push(go);
    }
}

public partial class PooledObject : MonoBehaviour
{
    public SimpleObjectPool pool;
}
