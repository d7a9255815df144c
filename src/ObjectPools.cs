/*
 * Keeps named pools of reusable GameObject clones, each pool holding one prefab, a parent
 * transform and two lists: objects handed out and objects waiting for reuse. InitObj must register
 * a name before GetObj, RecycleObj or RecycleAllObj can use it; otherwise they log an error or do
 * nothing. GetObj moves objects from the waiting list to the handed-out list, cloning when none
 * wait, and the recycle methods move them back. DeleteObj and ClearData destroy the clones and
 * drop pools.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using SLua;
using Utils;


/// <summary>
/// Per-pool state; the pool methods move each clone between the two lists.
/// </summary>
public class PoolObject
{
    // 克隆的预制体
    public GameObject prefab;
    // 父级物体
    public Transform tfRoot;
    // 已激活的对象列表
    public List<GameObject> list_active;
    // 未激活的对象列表
    public List<GameObject> list_unactive;

    
}


[CustomExLuaClassAttribute]
public class ObjectPools : Singleton<ObjectPools>
{
    // 对象池数据
    private Dictionary<string, PoolObject> pool;

    private void Awake()
    {
        this.pool = new Dictionary<string, PoolObject>();
    }

    // 对象池具体实现*************************************************************
    
    /// <summary>
    /// 初始化，创建一个对象池
    /// </summary>
    /// <param name="objName">池子名（也就是池子类型）</param>
    /// <param name="obj">对象池的预制体</param>
    /// <param name="tfRoot">对象池预制体的父级</param>
    /// <param name="createCount">预创建个数</param>
    public void InitObj(string objName, GameObject obj, Transform tfRoot, int createCount = 0)
    {
        // A name already registered is ignored silently, so the first prefab and root stay in use.
        if (!this.pool.ContainsKey(objName))
        {
            // The prefab is deactivated first so that clones instantiated from it start inactive.
            obj.gameObject.SetActive(false);

            PoolObject poolObj = new PoolObject();
            poolObj.prefab = obj;
            poolObj.tfRoot = tfRoot;
            poolObj.list_active = new List<GameObject>();
            poolObj.list_unactive = new List<GameObject>();

            if (createCount > 0)
            {
                for (int i = 0; i < createCount; i++)
                {
                    GameObject clone = GameObject.Instantiate(poolObj.prefab);
                    // Pre-created clones get 1-based suffixes, e.g. "Bullet_1" to "Bullet_3" for
                    // createCount 3; a createCount of zero or less leaves the pool empty.
                    clone.transform.name = BetterString.Builder(
                    new string[] { poolObj.prefab.name, "_", (i + 1).ToString() }
                    );

                    clone.transform.SetParent(poolObj.tfRoot);
                    clone.transform.localScale = Vector3.one;
                    clone.SetActive(false);

                    poolObj.list_unactive.Add(clone);
                }
            }
            pool.Add(objName, poolObj);
        }
    }

    /// <summary>
    /// 获取对象
    /// </summary>
    /// <param name="objName">对象池的名字</param>
    public GameObject GetObj(string objName)
    {
        if (this.pool.ContainsKey(objName))
        {
            PoolObject poolObj = this.pool[objName];
            GameObject obj;

            if (poolObj.list_unactive.Count > 0)
            {
                // > 0 说明有可用的
                obj = poolObj.list_unactive[0];
                // Remove drops the first match, which is the element just read at index 0.
                poolObj.list_unactive.Remove(obj);
                poolObj.list_active.Add(obj);

                return obj;
            }
            else
            {
                // <= 0，说明对象池的对象已经全部在使用中，就需要实例一个对象池类型的预制体了，并且返回
                GameObject clone = GameObject.Instantiate(poolObj.prefab);
                // The waiting list is empty in this branch, so the suffix is the handed-out count
                // plus one: with 4 out, the clone is named "_5".
                clone.transform.name = BetterString.Builder(
                    new string[] { poolObj.prefab.name, "_", (poolObj.list_unactive.Count + poolObj.list_active.Count + 1).ToString() }
                );
                clone.transform.SetParent(poolObj.tfRoot);
                clone.transform.localScale = Vector3.one;
                // New clones are returned inactive, like reused ones, so callers activate them
                // themselves.
                clone.SetActive(false);

                poolObj.list_active.Add(clone);

                return clone;
            }
        }
        else
        {
            Debug.LogError("GetObj --- 并没有一个名为 " + objName + " 的对象池！");
            return null;
        }
    }

    /// <summary>
    /// 回收对象
    /// </summary>
    /// <param name="objName">对象池的名字</param>
    /// <param name="obj">该对象池中的一个对象</param>
    public void RecycleObj(string objName, GameObject obj)
    {
        // The object is deactivated even when the pool name is unknown.
        obj.SetActive(false);

        if (pool.ContainsKey(objName))
        {
            PoolObject poolObj = this.pool[objName];

            poolObj.list_active.Remove(obj);

            // The Contains check keeps a repeated recycle of the same object from adding it to the
            // waiting list twice.
            if (!poolObj.list_unactive.Contains(obj))
            {
                poolObj.list_unactive.Add(obj);
            }
        }
        else
        {
            Debug.LogError("RecycleObj --- 并没有一个名为 " + objName + " 的对象池！");
        }
    }

    /// <summary>
    /// 全部回收某个类型的预制体
    /// </summary>
    /// <param name="objName">对象池名字</param>
    public void RecycleAllObj(string objName)
    {
        // An unknown name does nothing here, without logging.
        if (pool.ContainsKey(objName))
        {
            PoolObject poolObj = this.pool[objName];

            // Items are copied first because removing from list_active while indexing forward
            // through it would skip elements.
            List<GameObject> temp = new List<GameObject>();
            // active列表中的对象都回收到unactive列表中
            for (int i = 0; i < poolObj.list_active.Count; i++)
            {
                GameObject obj = poolObj.list_active[i];
                temp.Add(obj);
            }
            // 防止计算错误
            for (int i = 0; i < temp.Count; i++)
            {
                GameObject obj = temp[i];

                obj.SetActive(false);
                poolObj.list_active.Remove(obj);
                poolObj.list_unactive.Add(obj);
            }
            
        }
    }

    public void ClearData()
    {
        // Keys are snapshotted because DeleteObj removes entries, and changing a Dictionary while
        // enumerating its keys throws.
        List<string> keys = new List<string>(pool.Keys);
        for (int i = 0; i < keys.Count; i++)
        {
            DeleteObj(keys[i]);
        }
    }

    /// <summary>
    /// 删除对象池中的所有数据
    /// </summary>
    /// <param name="objName">对象池名字</param>
    public void DeleteObj(string objName)
    {
        if (pool.ContainsKey(objName))
        {
            // 删掉所有的预制体内存
            PoolObject poolObj = this.pool[objName];
            for (int i = 0; i < poolObj.list_unactive.Count; i++)
            {
                // Unity defers Destroy to the end of the frame; the prefab itself is not
                // destroyed, only its reference dropped.
                GameObject.Destroy(poolObj.list_unactive[i]);
            }
            for (int i = 0; i < poolObj.list_active.Count; i++)
            {
                GameObject.Destroy(poolObj.list_active[i]);
            }
            poolObj.prefab = null;
            pool.Remove(objName);
        }
    }
}

/// <summary>
/// Pairs an instance with a delay time.
/// </summary>
public class PoolTimeObject
{
    // 实例化对象
    public GameObject instance;
    // 延迟回收
    public float time;

    
}
