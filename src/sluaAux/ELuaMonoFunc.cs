using UnityEngine;

namespace sluaAux
{
    /// <summary>
    /// 定义C# 使用 LuaMonoBehaviour 的几个标准函数名
    /// </summary>
    public enum ELuaMonoFunc
    {
        Awake = 0,
        Start = 1,
        Update = 2,
        OnEnable = 3,
        OnDisable = 4,
        OnDestroy = 5,
    }
}
