using UnityEngine;

namespace Utils
{
    /// <summary>
    /// 单例基类
    /// </summary>
    public abstract class Singleton<T> : MonoBehaviour where T : Singleton<T>
    {

        /// <summary>
        /// Stays null until some subclass object's Awake runs.
        /// </summary>
        private static T instance;

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static T Instance
        {
            get { return instance; }
        }

        protected virtual void Awake()
        {
            // Each later Awake replaces the instance.
            instance = this as T;
        }
    }
}
