using SLua;
using sluaAux;
using UnityEngine;
using Utils;

namespace UI.Controller
{
    /// <summary>
    /// 界面管理
    /// </summary>
    public class UIManager
    {
        /// <summary>
        /// 界面根节点 (常驻的 "UIRoot")
        /// </summary>
        public static GameObject uiRoot;

        /// <summary>
        /// Opens the Lua window: an object under uiRoot (no art ships, so a blank one) whose
        /// luaMonoBehaviour takes the Lua table of the same name. An open window is shown again.
        /// </summary>
        public static void CreateLuaWin(string winName, bool bAsync)
        {
            Transform old = uiRoot.transform.Find(winName);
            if (old != null)
            {
                old.gameObject.SetActive(true);
                return;
            }
            GameObject win = new GameObject(winName);
            win.SetActive(false);
            win.transform.SetParent(uiRoot.transform, false);
            luaSvrManager svr = Singleton<luaSvrManager>.Instance;
            LuaState state = svr == null ? null : svr.GetLuaState();
            win.AddComponent<luaMonoBehaviour>().luaTable = state == null ? null : state.getTable(winName);
            win.SetActive(true);
        }

        public static bool IsWinShow(string winName)
        {
            Transform win = uiRoot == null ? null : uiRoot.transform.Find(winName);
            return win != null && win.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// Calls the Lua global function "Func", or "Table:Func" with the table as self, passing
        /// the GameObject. A missing function or a Lua error is logged.
        /// </summary>
        public static void CallLuaFuncCall(string func, GameObject go = null)
        {
            luaSvrManager svr = Singleton<luaSvrManager>.Instance;
            LuaState state = svr == null ? null : svr.GetLuaState();
            if (state == null)
            {
                LogSys.LogWarning("CallLuaFuncCall " + func + ": Lua is not started");
                return;
            }
            int colon = func.IndexOf(':');
            LuaTable self = colon < 0 ? null : state.getTable(func.Substring(0, colon));
            LuaFunction fn = colon < 0 ? state.getFunction(func) : self == null ? null : self[func.Substring(colon + 1)] as LuaFunction;
            if (fn == null)
            {
                LogSys.LogWarning("CallLuaFuncCall: no Lua function " + func);
                return;
            }
            try
            {
                if (self != null) fn.call(self, go);
                else fn.call(go);
            }
            catch (LuaException e)
            {
                LogSys.LogError("CallLuaFuncCall " + func + ": " + e.Message);
            }
        }
    }
}
