using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands out pooled objects by pool name. Pools are ObjectPool components in the scene; each
/// registers itself under its name when it wakes.
/// </summary>
public static class ObjectPoolManager
{
    static readonly Dictionary<string, ObjectPool> pools = new Dictionary<string, ObjectPool>();

    public static void Register(ObjectPool pool)
    {
        pools[pool.PoolName] = pool;
    }

    /// <summary>
    /// Returns an inactive object of the named pool, made active; when all are in use the pool
    /// grows from its sources.
    /// </summary>
    public static GameObject PullObject(string poolName)
    {
        return pools[poolName].Pull();
    }
}

/// <summary>
/// A named pool: copies of its source objects, handed out while inactive.
/// </summary>
public class ObjectPool : MonoBehaviour
{
    public string PoolName;
    public GameObject[] Sources;

    List<GameObject> pooled;
    int nextSource;

    void Awake()
    {
        ObjectPoolManager.Register(this);
    }

    public GameObject Pull()
    {
        if (pooled == null)
        {
            if (Sources == null || Sources.Length == 0)
            {
                throw new NoPoolSourcesException();
            }
            pooled = new List<GameObject>();
        }
        foreach (GameObject obj in pooled)
        {
            if (!obj.activeSelf)
            {
                obj.SetActive(true);
                return obj;
            }
        }
        GameObject source = Sources[nextSource];
        nextSource = (nextSource + 1) % Sources.Length;
        GameObject made = Instantiate(source);
        pooled.Add(made);
        made.SetActive(true);
        return made;
    }
}
