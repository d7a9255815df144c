/*
 * Queues asset load tasks and runs the oldest one each Update, so at most one load and its
 * callbacks happen per frame.
 */
using System.Collections.Generic;

namespace assetloader
{
    /// <summary>
    /// 资源加载任务队列：按加入的顺序，每帧完成一个
    /// </summary>
    public class TaskManager : AssetSingleton<TaskManager>
    {
        private readonly Queue<TaskBase> _tasks = new Queue<TaskBase>();

        public void AddTask(TaskBase task)
        {
            _tasks.Enqueue(task);
        }

        /// <summary>
        /// Loads still waiting to finish.
        /// </summary>
        public int GetNeedLoadCount()
        {
            return _tasks.Count;
        }

        void Update()
        {
            if (_tasks.Count > 0)
            {
                // A callback that requests another new asset only queues it, so it runs on a later
                // frame.
                _tasks.Dequeue().Run();
            }
        }
    }
}
