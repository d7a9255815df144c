/*
 * Keeps a fixed array of registration delegates, each taking a raw Lua state pointer, and Bind
 * runs them one after another against one state. luaSvrManager calls Bind right after it creates
 * its LuaState and before the script-loading coroutine starts, so every bound type is already
 * registered when any script runs.
 */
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
            Lua_BezierMoveTwo.reg,
            Lua_GoldFlyEffect.reg,
            Lua_RadarAnim.reg,
            Lua_BigMapRunTrainMono.reg,
            Lua_DragMon.reg,
            Lua_DragEvent.reg,
            Lua_DragPicForShare.reg,
            Lua_DragScollMono.reg,
            Lua_GridCellMgr.reg,
            Lua_UnpackResources.reg,
            Lua_PreloadCacheResources.reg,
            Lua_DG_Tweening_DOTweenAnimation.reg,
            Lua_DG_Tweening_DOTweenModuleSprite.reg,
            Lua_DG_Tweening_DOTweenModuleUnityVersion.reg,
            Lua_DG_Tweening_DOTweenModuleUtils.reg,
            Lua_DG_Tweening_DOTweenProShortcuts.reg,
            Lua_DG_Tweening_DOTweenTools.reg,
            Lua_DG_Tweening_LoopType.reg,
            Lua_DG_Tweening_RotateMode.reg,
            Lua_HelperTools.reg,
            Lua_UnityEngineTools.reg,
            Lua_PoolManager.reg,
            Lua_DragonBones_Animation.reg,
            Lua_DragonBones_UnityArmatureComponent.reg,
            Lua_PListMonoSpriteRender.reg,
            Lua_PListSimpleSpriteRender.reg,
        };

        public static void Bind(IntPtr l)
        {
            // Registrations run in array order, one pass per call, with no guard: a reg that
            // throws stops the ones after it and the exception reaches the caller.
            foreach (var reg in binders) reg(l);
        }
    }
}
