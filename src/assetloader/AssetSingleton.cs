namespace assetloader
{
    /// <summary>
    /// 资源加载模块的单例基类：与 Utils.Singleton 一样，挂在常驻的 "Singleton" 对象上
    /// </summary>
    public abstract class AssetSingleton<T> : Utils.Singleton<T> where T : AssetSingleton<T>
    {
    }
}
