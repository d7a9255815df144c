using System;

namespace sluaAux
{
    /// <summary>
    /// The binder list: registers every Lua_* binding of the build in a Lua state.
    /// </summary>
    public static class LuaBinder
    {
        static readonly Action<IntPtr>[] binders =
        {
            Lua_HelperTools.reg,
            Lua_UnityEngineTools.reg,
        };

        public static void Bind(IntPtr l)
        {
            foreach (var reg in binders) reg(l);
        }
    }
}
