using System;
using System.IO;
using SLua;
using sluaAux;
using UI.Controller;
using UnityEngine;
using Utils;
using Xunit;

namespace Game.Tests
{
    // Lua jobs, each run in a real state made by luaSvrManager.
    public class LuaTests : EngineTest
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "luatest-" + Guid.NewGuid().ToString("N"));

        public override void Dispose()
        {
            base.Dispose();
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        // Starts Lua on a scripts folder holding the given (relative path, source) files.
        protected LuaState StartLua(params string[] files)
        {
            Directory.CreateDirectory(dir);
            for (int i = 0; i < files.Length; i += 2)
            {
                string p = Path.Combine(dir, files[i]);
                Directory.CreateDirectory(Path.GetDirectoryName(p));
                File.WriteAllText(p, files[i + 1]);
            }
            luaSvrManager.luaScriptsPath = dir;
            var svr = Singleton<luaSvrManager>.getInstance();
            bool done = false;
            svr.StartLuaSvr(() => done = true);
            Assert.True(FrameDriver.RunUntil(() => done, 100));
            Assert.True(svr.IsLoaded);
            Assert.Equal(100, luaSvrManager._loadLuaPercent);
            return svr.GetLuaState();
        }

        [Fact]
        public void CallLuaFuncCallReachesLuaFunctionsAndLogsMissingOnes()
        {
            LuaState lua = StartLua(
                "main.lua", "require 'ui.Login'",
                "ui/Login.lua", "LoginController = {}\n" +
                    "function LoginController:StartLogin(go) self.go = go end\n" +
                    "function AllTrainMoveEnd(go) trainGo = go end\n" +
                    "function Broken() error('boom') end");
            var go = new GameObject("Train");

            UIManager.CallLuaFuncCall("LoginController:StartLogin", go);
            UIManager.CallLuaFuncCall("AllTrainMoveEnd", go);
            Assert.Same(go, lua["LoginController.go"]);
            Assert.Same(go, lua["trainGo"]);

            UIManager.CallLuaFuncCall("LoginController:SocketConnectOK");
            UIManager.CallLuaFuncCall("ReturnToLoginScene");
            UIManager.CallLuaFuncCall("Broken");
            Assert.True(Logged("no Lua function LoginController:SocketConnectOK"));
            Assert.True(Logged("no Lua function ReturnToLoginScene"));
            Assert.True(Logged("boom"));
        }
    }
}
