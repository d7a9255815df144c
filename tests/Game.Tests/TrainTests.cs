using System;
using SLua;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The big-map train: route, cars, run with the scene camera, end events to Lua.
    public class TrainTests : EngineTest
    {
        private Camera cam;
        private BigMapRunTrainMono runner;
        private GameObject car0, car1;

        // A map holding the runner, car 0 in its wrapper, and car 1 placed 0.1 from car 0; the
        // scene camera 10 in front.
        private void BuildMap()
        {
            cam = new GameObject("SceneCamera").AddComponent<Camera>();
            cam.orthographic = true;
            cam.orthographicSize = 44f;
            cam.transform.localPosition = new Vector3(0, 0, -10);
            Scene.StartUpScene._sceneCamera = cam;
            var map = new GameObject("map").AddComponent<RectTransform>();
            runner = new GameObject("runner").AddComponent<BigMapRunTrainMono>();
            runner.transform.SetParent(map);
            var wrapper = new GameObject("wrapper").AddComponent<RectTransform>();
            wrapper.SetParent(map);
            car0 = new GameObject("car0");
            car0.transform.SetParent(wrapper);
            car1 = new GameObject("car1");
            car1.transform.SetParent(map);
            car1.transform.localPosition = new Vector3(0.1f, 0, 0);
        }

        [Fact]
        public void LuaRunsTheTrainWithTheCameraAndHearsEachEnd()
        {
            BuildMap();
            LuaState lua = StartLua("main.lua",
                "singles = 0\n" +
                "function SingleTrainMoveEnd(go) singles = singles + 1 end\n" +
                "function AllTrainMoveEnd(go) allEnd = go end\n" +
                "function build(runner, car0, car1)\n" +
                "  runner:AddPoint({x=0,y=0,z=0}, 0)\n" +
                "  runner:AddPoint({x=0,y=1,z=0}, 0)\n" +
                "  runner:AddPoint({x=0,y=2,z=0}, 0)\n" +
                "  runner:AddTrain(car0, 0)\n" +
                "  runner:AddTrain(car1, 1)\n" +
                "  runner.cameraMoveSpeed = 0.5\n" +
                "  runner:SetTrains()\n" +
                "  runner:StartMoveTrain()\n" +
                "  return runner.trainDis\n" +
                "end");
            Assert.Equal(0.1, Convert.ToDouble(lua.getFunction("build").call(runner, car0, car1)), 4);
            Transform lead = car0.transform.parent, second = car1.transform.parent;
            Assert.False(second.gameObject.activeSelf);
            Assert.Equal(8.6f, cam.orthographicSize);
            FrameDriver.Run(10, 0.1f);
            Assert.Equal(new Vector3(0, 1.2f, 0), lead.localPosition);
            Assert.True(second.gameObject.activeSelf);
            Assert.Equal(1.1f, second.localPosition.y, 3);
            // Zoom starts at 1 s, half a unit per frame.
            Assert.Equal(9.1f, cam.orthographicSize, 3);
            Assert.Equal(-55f, cam.transform.localEulerAngles.x - 360f, 2);
            // The camera follows the proxy tweening to the route's end, aimed at it from its tilt.
            FrameDriver.Run(4, 0.1f);
            runner.MoveTains(0f);
            Transform proxy = runner.transform.parent.Find("New Game Object");
            float tilt = (360f - cam.transform.localEulerAngles.x) * Mathf.Deg2Rad;
            Assert.True(proxy.position.y > 0f && tilt < 55f * Mathf.Deg2Rad);
            Assert.Equal(proxy.position.y - 10f * Mathf.Tan(tilt), cam.transform.position.y, 3);
            Assert.True(FrameDriver.RunUntil(() => lua["allEnd"] != null, 100, 0.1f));
            Assert.Same(runner.gameObject, lua["allEnd"]);
            Assert.Equal(2, Convert.ToInt32(lua["singles"]));
            Assert.Equal(1, ComponentData.Get(runner.gameObject).Id);
            Assert.False(second.gameObject.activeSelf);
            Assert.Equal(44f, cam.orthographicSize);
            Assert.Equal(new Vector3(0, 0, -10), cam.transform.localPosition);
            FrameDriver.Run(10, 0.1f);
            Assert.Equal(2, Convert.ToInt32(lua["singles"]));
            Assert.Equal(44f, cam.orthographicSize);
            runner.ClearData();
            FrameDriver.Step();
            Assert.True(second == null);
        }

        [Fact]
        public void ARouteStartingWithACurveTurnsAroundItsCentre()
        {
            BuildMap();
            runner.InitPath(new[] { Vector3.zero, new Vector3(1, 1, 0), new Vector3(1, 2, 0) }, new[] { 1, 0, 0 });
            runner.AddTrain(car0, 0);
            runner.SetTrains();
            Transform lead = car0.transform.parent;
            // The counter-clockwise quarter arc from (0,0) to (1,1) turns about (0,1); its length
            // is π/2. A car's local -x points its way: along +x at the start, the chord half-way.
            Near(Vector3.left, lead.right);
            runner.MoveTains(Mathf.PI / 4 / 1.2f);
            Assert.Equal(0.7071f, lead.localPosition.x, 3);
            Assert.Equal(0.2929f, lead.localPosition.y, 3);
            Near(new Vector3(-0.7071f, -0.7071f, 0), lead.right);
            runner.MoveTains(Mathf.PI / 4 / 1.2f);
            Assert.Equal(1f, lead.localPosition.x, 3);
            Assert.Equal(1f, lead.localPosition.y, 3);

            // A clockwise first turn to (1,-1) about (0,-1), then a second clockwise quarter about
            // the same centre to (0,-2), then straight on along -x.
            BuildMap();
            runner.InitPath(new[] { Vector3.zero, new Vector3(1, -1, 0), new Vector3(0, -2, 0), new Vector3(-2, -2, 0) }, new[] { 1, 1, 0, 0 });
            runner.AddTrain(car0, 0);
            runner.SetTrains();
            lead = car0.transform.parent;
            // A finished segment hands its overshoot on at the next move.
            runner.MoveTains(Mathf.PI / 2 / 1.2f);
            runner.MoveTains(Mathf.PI / 4 / 1.2f);
            Assert.Equal(0.7071f, lead.localPosition.x, 3);
            Assert.Equal(-1.7071f, lead.localPosition.y, 3);
            Near(new Vector3(0.7071f, 0.7071f, 0), lead.right);
            // Ending the curve nudges the camera along the first curve's exit (-y) turned by -90°.
            Vector3 camAt = cam.transform.localPosition;
            runner.MoveTains(Mathf.PI / 4 / 1.2f);
            Near(new Vector3(-Mathf.PI / 4, 0, 0), cam.transform.localPosition - camAt);
            runner.MoveTains(0.5f / 1.2f);
            Assert.Equal(-0.5f, lead.localPosition.x, 3);
            Assert.Equal(-2f, lead.localPosition.y, 3);
            Near(Vector3.right, lead.right);
        }
    }
}
