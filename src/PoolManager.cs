/*
 * Manages GameObject pools, one Pool component per group object, keyed by that group. CreatePool
 * adds the component and prewarms it; Spawn reuses a hidden child or instantiates the prefab under
 * the group; Despawn hides it again, now or after a delay; and the destroy methods drop idle or
 * all objects. A Pool tracks the objects it made in an active and an inactive list, and an object
 * is in only one of them at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 对象池管理：每个池挂在一个分组对象上，以分组对象为键
/// </summary>
public class PoolManager : Utils.Singleton<PoolManager>
{
    public Dictionary<GameObject, Pool> _pools = new Dictionary<GameObject, Pool>();

    public void Add(Pool pool)
    {
        _pools[pool.gameObject] = pool;
    }

    /// <summary>
    /// 在分组对象上建池，预先生成 initialSize 个；isItemsPersist 时清理空闲对象至少留下 itemsPersistNum 个
    /// </summary>
    public void CreatePool(GameObject group, GameObject prefab, int initialSize, bool isItemsPersist, int itemsPersistNum, Vector3 itemPosition)
    {
        // A group that already has a pool keeps it; the new prefab and settings are ignored.
        if (GetPool(group) != null)
        {
            return;
        }
        Pool pool = group.AddComponent<Pool>();
        pool.prefab = prefab;
        pool.isItemsPersist = isItemsPersist;
        pool.itemsPersistNum = itemsPersistNum;
        pool.itemPosition = itemPosition;
        pool.Prewarm(initialSize);
        Add(pool);
    }

    public Pool GetPool(GameObject group)
    {
        Pool pool;
        // The pool != null test uses Unity's check, so a pool whose component was destroyed counts
        // as missing.
        if (group != null && _pools.TryGetValue(group, out pool) && pool != null)
        {
            return pool;
        }
        return null;
    }

    public GameObject Spawn(GameObject group)
    {
        Pool pool = GetPool(group);
        if (pool == null)
        {
            Debug.LogError("PoolManager.Spawn: no pool for " + (group != null ? group.name : "null"));
            return null;
        }
        return pool.Spawn();
    }

    /// <summary>
    /// 放回所属的池
    /// </summary>
    public void Despawn(GameObject obj)
    {
        // The owning pool is not stored, so each pool is asked in turn; an object that no pool has
        // active is left as it is.
        foreach (Pool pool in _pools.Values)
        {
            if (pool != null && pool.Despawn(obj))
            {
                return;
            }
        }
    }

    /// <summary>
    /// timer 秒后放回所属的池
    /// </summary>
    public void Despawn(GameObject obj, float timer)
    {
        StartCoroutine(DespawnLater(obj, timer));
    }

    IEnumerator DespawnLater(GameObject obj, float timer)
    {
        yield return new WaitForSeconds(timer);
        Despawn(obj);
    }

    /// <summary>
    /// 把池里用着的对象都放回
    /// </summary>
    public void DeactivatePool(GameObject group)
    {
        Pool pool = GetPool(group);
        if (pool != null)
        {
            pool.DespawnAll();
        }
    }

    /// <summary>
    /// 销毁各池的空闲对象；isAll 为 false 时保留的池留下 itemsPersistNum 个
    /// </summary>
    public void DestroyAllInactive(bool isAll)
    {
        foreach (Pool pool in _pools.Values)
        {
            if (pool != null)
            {
                // Example: a kept pool with itemsPersistNum 3 and 5 idle objects loses 2 when
                // isAll is false; in any other case it keeps 0.
                pool.DestroyInactive(isAll || !pool.isItemsPersist ? 0 : pool.itemsPersistNum);
            }
        }
    }

    public void DestroyPool(GameObject group)
    {
        Pool pool = GetPool(group);
        if (pool != null)
        {
            pool.DestroyAll();
            // Removes only the Pool component; the group object stays.
            Destroy(pool);
        }
        if (group != null)
        {
            _pools.Remove(group);
        }
    }

    public void DestroyAllPools()
    {
        // Keys are copied first because DestroyPool removes entries from _pools.
        foreach (GameObject group in new List<GameObject>(_pools.Keys))
        {
            DestroyPool(group);
        }
        _pools.Clear();
    }
}

/// <summary>
/// 一个对象池：由 prefab 生成的对象放在分组对象下，空闲的隐藏
/// </summary>
public class Pool : MonoBehaviour
{
    public GameObject prefab;
    public bool isItemsPersist;
    public int itemsPersistNum;
    public Vector3 itemPosition;
    private readonly List<GameObject> _inactive = new List<GameObject>();
    private readonly List<GameObject> _active = new List<GameObject>();

    public void Prewarm(int count)
    {
        for (int i = 0; i < count; i++)
        {
            GameObject obj = Create();
            obj.SetActive(false);
            _inactive.Add(obj);
        }
    }

    public GameObject Spawn()
    {
        GameObject obj;
        if (_inactive.Count > 0)
        {
            // Takes from the end of the list, so the last object put back is reused first.
            obj = _inactive[_inactive.Count - 1];
            _inactive.RemoveAt(_inactive.Count - 1);
        }
        else
        {
            obj = Create();
        }
        obj.transform.localPosition = itemPosition;
        obj.SetActive(true);
        _active.Add(obj);
        return obj;
    }

    /// <summary>
    /// 对象属于本池时放回并返回 true
    /// </summary>
    public bool Despawn(GameObject obj)
    {
        // Fails for objects this pool did not spawn or that are already put back, which lets
        // PoolManager.Despawn try the next pool.
        if (!_active.Remove(obj))
        {
            return false;
        }
        obj.SetActive(false);
        _inactive.Add(obj);
        return true;
    }

    public void DespawnAll()
    {
        // Iterates a copy, since Despawn removes from _active.
        foreach (GameObject obj in _active.ToArray())
        {
            Despawn(obj);
        }
    }

    public void DestroyInactive(int keep)
    {
        // Idle objects are destroyed from the end, the most recently put back first.
        while (_inactive.Count > keep)
        {
            Destroy(_inactive[_inactive.Count - 1]);
            _inactive.RemoveAt(_inactive.Count - 1);
        }
    }

    public void DestroyAll()
    {
        DestroyInactive(0);
        foreach (GameObject obj in _active)
        {
            Destroy(obj);
        }
        _active.Clear();
    }

    GameObject Create()
    {
        // Made as a child of the group and renamed to the prefab's name, without Unity's "(Clone)"
        // suffix.
        GameObject obj = Instantiate(prefab, transform);
        obj.name = prefab.name;
        obj.transform.localPosition = itemPosition;
        return obj;
    }
}
