/*
 * Gives each subclass type one shared static instance, set by the subclass's Awake or lazily by
 * getInstance, which searches the scene and otherwise adds the component to a persistent
 * "Singleton" object.
 */
using UnityEngine;

namespace Utils
{
    /// <summary>
    /// 单例基类
    /// </summary>
    public abstract class Singleton<T> : MonoBehaviour where T : Singleton<T>
    {

        /// <summary>
        /// Set by getInstance() or by a subclass object's Awake.
        /// </summary>
        private static T instance;

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static T Instance
        {
            // Returns null until getInstance or Awake has set it; it never creates anything.
            get { return instance; }
        }

        /// <summary>
        /// 取得唯一实例：没有时找场景里的，再没有就加到常驻的 "Singleton" 对象上
        /// </summary>
        public static T getInstance()
        {
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
                if (instance == null)
                {
                    GameObject root = GameObject.Find("Singleton");
                    if (root == null)
                    {
                        root = new GameObject("Singleton");
                        // The created root survives scene loads, so components added to it
                        // persist.
                        DontDestroyOnLoad(root);
                    }
                    instance = root.AddComponent<T>();
                }
            }
            return instance;
        }

        protected virtual void Awake()
        {
            // The most recently awakened instance replaces any earlier one.
            instance = this as T;
        }
    }
}
