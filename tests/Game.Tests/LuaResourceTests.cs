/*
 * Drives PoolManager and a DragonBones armature purely through Lua; each chunk leaves its results
 * in globals that C# then reads back from the state. The pool test follows spawned objects through
 * immediate and delayed despawns, reuse, deactivation and destruction of the pool. The armature
 * test gives the armature two animation definitions. It then checks play counts, a fade-in, a
 * missing name, stopping at a frame, the time scale and sorting.
 */
using System.Collections.Generic;
using DragonBones;
using SLua;
using UnityEngine;
using Xunit;
using AnimationState = DragonBones.AnimationState;

namespace Game.Tests
{
    // Pools and DragonBones armatures driven from Lua through their bindings.
    public class LuaResourceTests : EngineTest
    {
        [Fact]
        public void PoolManagerWorksFromLua()
        {
            LuaState lua = StartLua();
            var group = new GameObject("bullets");
            var prefab = new GameObject("bullet");
            ((LuaFunction)lua.doString("return function(group, prefab, pos)\n" +
                "PoolManager.CreatePool(group, prefab, 2, true, 1, pos)\n" +
                "a = PoolManager.Spawn(group) b = PoolManager.Spawn(group) c = PoolManager.Spawn(group)\n" +
                "PoolManager.Despawn(a) PoolManager.Despawn(b, 0.5)\n" +
                "pool = PoolManager.GetPool(group) g = group end")).call(group, prefab, new Vector3(0, 1, 0));
            var a = (GameObject)lua["a"];
            var b = (GameObject)lua["b"];
            var c = (GameObject)lua["c"];
            // Three spawns on a pool created with 2 leave three children under the group, so the
            // pool grows past that number.
            Assert.Equal(3, group.transform.childCount);
            Assert.Equal(new Vector3(0, 1, 0), c.transform.localPosition);
            Assert.Same(group, ((Pool)lua["pool"]).gameObject);
            Assert.False(a.activeSelf);
            Assert.True(b.activeSelf);
            // Despawn with 0.5 deactivates b only after that delay, whereas a went inactive at
            // once.
            FrameDriver.RunFor(0.6f);
            Assert.False(b.activeSelf);
            // The next spawn reuses b, the object despawned last, rather than a.
            Assert.Same(b, ((LuaFunction)lua.doString("return function(g) return PoolManager.Spawn(g) end")).call(group));

            lua.doString("PoolManager.DeactivatePool(g) PoolManager.DestroyAllInactive(false)");
            FrameDriver.Step();
            // After the pool is deactivated and inactive objects are destroyed, one child remains;
            // destroying the pool then removes every child and unregisters the pool.
            Assert.Equal(1, group.transform.childCount);
            lua.doString("PoolManager.DestroyPool(g)");
            FrameDriver.Step();
            Assert.Equal(0, group.transform.childCount);
            Assert.Null(PoolManager.getInstance().GetPool(group));
        }

        [Fact]
        public void DragonBonesArmaturePlaysFadesGoesAndSortsFromLua()
        {
            LuaState lua = StartLua();
            var arm = new GameObject("hero").AddComponent<UnityArmatureComponent>();
            // Two animations: walk lasts 1 s over 10 frames, and run lasts 0.5 s over 5 frames.
            arm.animation.animations = new Dictionary<string, AnimationData>
            {
                { "walk", new AnimationData { name = "walk", duration = 1f, frameCount = 10 } },
                { "run", new AnimationData { name = "run", duration = 0.5f, frameCount = 5 } },
            };
            ((LuaFunction)lua.doString("return function(arm)\n" +
                "local anim = arm.animation\n" +
                "walk = anim:Play('walk', 2)\n" +
                "run = anim:FadeIn('run', 0.2, -1, 1, 'upper', 1)\n" +
                "jump = anim:Play('jump', 1)\n" +
                "hasJump = anim:HasAnimation('jump')\n" +
                "stopped = anim:GotoAndStopByFrame('walk', 5)\n" +
                "arm:SetTimeScale(0.5) scale = anim.timeScale\n" +
                "arm.sortingOrder = 7 arm.sortingMode = 1 end")).call(arm);

            var walk = (AnimationState)lua["walk"];
            Assert.Equal(2, walk.playTimes);
            var run = (AnimationState)lua["run"];
            Assert.True(run.isPlaying);
            Assert.Equal(1, run.layer);
            Assert.Equal("upper", run.group);
            // Playing an unknown name returns nil and adds no animation.
            Assert.Null(lua["jump"]);
            Assert.Equal(false, lua["hasJump"]);
            var stopped = (AnimationState)lua["stopped"];
            Assert.False(stopped.isPlaying);
            // Frame 5 of walk's 10 frames over 1 s is 0.5 s, and the state is stopped there.
            Assert.Equal(0.5f, stopped.currentTime, 4);
            Assert.Equal("walk", arm.animation.lastAnimationName);
            // run, faded in on layer 1 in group upper, is still the registered state after walk is
            // stopped at a frame.
            Assert.Same(run, arm.animation.GetState("run"));
            Assert.Equal(0.5, System.Convert.ToDouble(lua["scale"]), 4);
            Assert.Equal(7, arm.sortingOrder);
            // sortingMode 1 set from Lua reads back as SortByOrder.
            Assert.Equal(SortingMode.SortByOrder, arm.sortingMode);
        }
    }
}
