/*
 * Builds the Scene/Cameras/SceneCamera hierarchy and simulates mouse input through Input, running
 * one frame per press, move or release. Tests check the camera's local y during a drag, the glide
 * after release and where it comes to rest. They also cover the Lua DragStart hook, drags blocked
 * by UI or a forbid flag, and the setters called from Lua. At default sensitivity every 100 pixels
 * of downward drag raise the camera by 0.5.
 */
using System;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Game.Tests
{
    // DragScollMono: drag-panning the scene camera with inertia and a bounce back into the band.
    public class DragScollMonoTests : EngineTest
    {
        private static Transform SceneCamera()
        {
            // The cached camera reference is cleared so the component finds this newly built
            // camera. The camera starts at y = 3.
            Scene.GameSceneManager.sceneCameraObj = null;
            var scene = new GameObject("Scene");
            var cameras = new GameObject("Cameras");
            cameras.transform.SetParent(scene.transform);
            var cam = new GameObject("SceneCamera");
            cam.transform.SetParent(cameras.transform);
            cam.transform.localPosition = new Vector3(-0.55f, 3f, -16f);
            return cam.transform;
        }

        /// <summary>
        /// The frame step after setting the input is what lets the component's update see the
        /// press.
        /// </summary>
        private static void Press(float y) { Input.mousePosition = new Vector3(0f, y, 0f); Input.SetMouseButton(0, true); FrameDriver.Step(); }
        private static void MoveTo(float y) { Input.mousePosition = new Vector3(0f, y, 0f); FrameDriver.Step(); }
        private static void Release() { Input.SetMouseButton(0, false); FrameDriver.Step(); }

        [Fact]
        public void DragPansTheCameraThenGlidesAndBouncesBack()
        {
            Transform cam = SceneCamera();
            var mono = new GameObject("MainWin").AddComponent<DragScollMono>();
            LuaState lua = StartLua();
            lua.doString("MainGameWin = {} function MainGameWin:DragStart(go) dragged = go end");
            // The press calls the Lua DragStart hook with the component's GameObject and raises
            // the target frame rate to 60.
            Press(500f);
            Assert.Same(mono.gameObject, lua["dragged"]);
            Assert.Equal(60, Application.targetFrameRate);
            // Five moves of 40 px down make 200 px, which lifts y from 3 to 4 (0.005 per pixel).
            for (int i = 1; i <= 5; i++) MoveTo(500f - 40f * i);
            Assert.Equal(4f, cam.localPosition.y, 3);
            Release();
            float released = cam.localPosition.y;
            // One frame after release y is still rising, which shows the motion carries on after
            // the mouse is let go.
            FrameDriver.Step();
            Assert.True(cam.localPosition.y > released);
            FrameDriver.RunFor(3f);
            // After the glide the camera comes to rest at 5.8, and the frame rate target goes back
            // to -1.
            Assert.Equal(5.8f, cam.localPosition.y, 3);
            Assert.Equal(-1, Application.targetFrameRate);

            var ui = new GameObject("EventSystem").AddComponent<EventSystem>();
            // While the pointer is over a UI object, a drag leaves the camera where it is.
            ui.pointerOverGameObject = new GameObject("Button");
            Press(500f);
            MoveTo(300f);
            Release();
            Assert.Equal(5.8f, cam.localPosition.y, 3);
            ui.pointerOverGameObject = null;

            var second = new GameObject("Popup").AddComponent<DragScollMono>();
            Press(500f);
            MoveTo(400f);
            // With a second enabled DragScollMono, a 100 px drag still moves the camera only 0.5
            // (5.8 to 6.3), not double that.
            Assert.Equal(6.3f, cam.localPosition.y, 3);
            Release();
            FrameDriver.RunFor(1f);
            second.enabled = false;
            mono.SetTouchMoveForbid(true);
            Press(400f);
            MoveTo(300f);
            Release();
            FrameDriver.RunFor(1f);
            // With the second component disabled and the first forbidden, the drag has no effect
            // and the camera stays at 5.8.
            Assert.Equal(5.8f, cam.localPosition.y, 3);
            mono.SetTouchMoveForbid(false);
            Press(400f);
            MoveTo(350f);
            // Once the forbid is cleared, 50 px moves the camera 0.25 again, to 6.05.
            Assert.Equal(6.05f, cam.localPosition.y, 3);
            Release();
        }

        [Fact]
        public void SettersPlaceTheCameraAndLimitTheDrag()
        {
            Transform cam = SceneCamera();
            var mono = new GameObject("MainWin").AddComponent<DragScollMono>();
            LuaState lua = StartLua();
            UiDragTests.LuaCall(lua, mono, "SeCameraDefaultPos", new Vector3(1f, 3f, -10f));
            UiDragTests.LuaCall(lua, mono, "ResetCameraDefaultPos");
            Assert.Equal(new Vector3(1f, 3f, -10f), cam.localPosition);
            // Convert.ToSingle turns whatever numeric type the Lua table holds into a float.
            var cur = (LuaTable)UiDragTests.LuaCall(lua, mono, "GetCurCameraPos");
            Assert.Equal(new Vector3(1f, 3f, -10f), new Vector3(Convert.ToSingle(cur["x"]), Convert.ToSingle(cur["y"]), Convert.ToSingle(cur["z"])));
            Press(500f);
            MoveTo(400f);
            // A 100 px drag changes only y, by 0.5. x and z stay as set.
            Assert.Equal(new Vector3(1f, 3.5f, -10f), cam.localPosition);
            Release();

            UiDragTests.LuaCall(lua, mono, "SetCameraPos", new Vector3(2f, 4f, -12f), Quaternion.Euler(10f, 0f, 0f));
            Assert.Equal(new Vector3(2f, 4f, -12f), cam.localPosition);
            Assert.Equal(Quaternion.Euler(10f, 0f, 0f), cam.localRotation);
            Assert.Equal(new Vector3(2f, 4f, -12f), mono.GetCurCameraPos());

            UiDragTests.LuaCall(lua, mono, "SetTouchHeightLimit", 3f, 6f);
            UiDragTests.LuaCall(lua, mono, "SetSensitivity", 2f);
            Press(500f);
            MoveTo(450f);
            // With sensitivity 2, 50 px moves the camera 0.5 instead of 0.25, from 4 to 4.5.
            Assert.Equal(4.5f, cam.localPosition.y, 3);
            MoveTo(0f);
            // The next 450 px would add 4.5, but y stops at the upper limit of 6.
            Assert.Equal(6f, cam.localPosition.y, 3);
            Release();
            FrameDriver.RunFor(1f);
            // One second after release the camera rests at 4.8.
            Assert.Equal(4.8f, cam.localPosition.y, 3);
        }
    }
}
