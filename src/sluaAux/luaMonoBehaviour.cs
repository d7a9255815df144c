using System.Collections.Generic;
using SLua;
using UnityEngine;

namespace sluaAux
{
    /// <summary>
    /// Root of a Lua window: forwards the ELuaMonoFunc messages to its Lua table, as
    /// table:Func(gameObject), and keeps the SortingOrderMono objects that register under it.
    /// </summary>
    public class luaMonoBehaviour : MonoBehaviour
    {
        /// <summary>The window's Lua table (set by whoever creates the window).</summary>
        public LuaTable luaTable;

        private readonly List<SortingOrderMono> _sortOrderMonos = new List<SortingOrderMono>();

        public void AddSortOrderMono(SortingOrderMono mono)
        {
            _sortOrderMonos.Add(mono);
        }

        private void CallLuaFunc(ELuaMonoFunc func)
        {
            if (luaTable == null) return;
            LuaFunction fn = luaTable[func.ToString()] as LuaFunction;
            if (fn == null) return;
            try
            {
                fn.call(luaTable, gameObject);
            }
            catch (LuaException e)
            {
                Utils.LogSys.LogError(func + ": " + e.Message);
            }
        }

        void Awake() { CallLuaFunc(ELuaMonoFunc.Awake); }
        void Start() { CallLuaFunc(ELuaMonoFunc.Start); }
        void Update() { CallLuaFunc(ELuaMonoFunc.Update); }
        void OnEnable() { CallLuaFunc(ELuaMonoFunc.OnEnable); }
        void OnDisable() { CallLuaFunc(ELuaMonoFunc.OnDisable); }
        void OnDestroy() { CallLuaFunc(ELuaMonoFunc.OnDestroy); }
    }
}
