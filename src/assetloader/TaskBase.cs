namespace assetloader
{
    /// <summary>
    /// 一个加载任务
    /// </summary>
    public class TaskBase
    {
        /// <summary>
        /// 要加载的资源路径
        /// </summary>
        public string path;

        public TaskBase(string path)
        {
            this.path = path;
        }
    }
}
