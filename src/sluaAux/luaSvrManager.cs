using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SLua;
using UnityEngine;
using Utils;

namespace sluaAux
{
    /// <summary>
    /// Owns the Lua state: creates it, registers the C# bindings, loads the game's Lua scripts
    /// from a folder and runs the entry script.
    /// </summary>
    public class luaSvrManager : Singleton<luaSvrManager>
    {
        /// <summary>Folder of the game's Lua scripts (a setting; the host or a test points it here).</summary>
        public static string luaScriptsPath = "";
        /// <summary>Module run once every script is loaded (scripts reach each other by require).</summary>
        public static string mainScript = "main";
        /// <summary>Share of the scripts loaded, 0..100.</summary>
        public static int _loadLuaPercent;

        private LuaState _luaState;
        private bool _isLoaded;

        public bool IsLoaded { get { return _isLoaded; } }

        public LuaState GetLuaState() { return _luaState; }

        /// <summary>Creates the state and binds; then loads one script a frame, and calls onComplete.</summary>
        public void StartLuaSvr(Action onComplete)
        {
            _isLoaded = false;
            _loadLuaPercent = 0;
            if (_luaState != null) _luaState.Dispose();
            _luaState = new LuaState();
            LuaBinder.Bind(_luaState.handle);
            StartCoroutine(LoadScripts(onComplete));
        }

        private IEnumerator LoadScripts(Action onComplete)
        {
            var files = new List<string>();
            if (Directory.Exists(luaScriptsPath))
                files.AddRange(Directory.GetFiles(luaScriptsPath, "*.lua", SearchOption.AllDirectories));
            else
                LogSys.LogWarning("Lua scripts folder not found: " + luaScriptsPath);
            files.Sort(StringComparer.Ordinal);

            // Sources are kept by module name ("ui/LoginWin.lua" -> "ui.LoginWin") for require.
            LuaTable scripts = (LuaTable)_luaState.doString(
                "local scripts = {}\n" +
                "table.insert(package.searchers, 2, function(name)\n" +
                "  local src = scripts[name]\n" +
                "  if src then return assert(load(src, '@' .. name)) end\n" +
                "end)\n" +
                "return scripts", "luaSvrManager");
            for (int i = 0; i < files.Count; i++)
            {
                string name = Path.ChangeExtension(Path.GetRelativePath(luaScriptsPath, files[i]), null)
                    .Replace(Path.DirectorySeparatorChar, '.');
                scripts[name] = File.ReadAllText(files[i]);
                _loadLuaPercent = (i + 1) * 100 / files.Count;
                yield return null;
            }
            if (scripts[mainScript] != null)
            {
                try
                {
                    _luaState.doString("require '" + mainScript + "'", "luaSvrManager");
                }
                catch (LuaException e)
                {
                    LogSys.LogError("Lua " + mainScript + ": " + e.Message);
                }
            }
            _loadLuaPercent = 100;
            _isLoaded = true;
            if (onComplete != null) onComplete();
        }

        void OnDestroy()
        {
            if (_luaState != null) _luaState.Dispose();
            _luaState = null;
        }
    }
}
