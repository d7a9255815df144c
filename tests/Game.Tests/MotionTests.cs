/*
 * Checks motion components frame by frame. These are quadratic and cubic Bezier movers with delay,
 * pause, facing and completion callbacks, an orbiter, transform followers, a staggered pulse
 * effect, a spinner with eased speed and run/pause cycles, a billboard, and a camera driven by
 * input. Each test builds bare GameObjects, sets public fields directly, advances time with
 * FrameDriver, and compares transforms with values traced by hand. Two tests create their object
 * inactive, so the fields are assigned before the added component's Awake and OnEnable run.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Movers along curves, followers, spinners and tilt-driven elements, driven by the frame driver.
    public class MotionTests : EngineTest
    {
        [Fact]
        public void BezierMoveWaitsFollowsTheCurveFacesItsWayAndCompletesOnce()
        {
            var mover = new GameObject("coin").AddComponent<BezierMove>();
            mover.isRotate = true;
            var done = new List<string>();
            mover.OnComplete = (go, i, s) => done.Add(go.name + i + s);
            // The control points are (0,0), (1,2) and (2,0), over 1 s after a 0.5 s delay.
            mover.ResetData(Vector3.zero, new Vector3(1, 2, 0), new Vector3(2, 0, 0), 1f, 0.5f);
            mover.SetComplete(7, "x");
            // Without StartMove, time alone does not move the mover.
            FrameDriver.Step(0.5f);
            Near(Vector3.zero, mover.transform.localPosition);
            mover.StartMove();
            FrameDriver.Step(0.25f);
            mover.PauseMove();
            // While paused, frames leave it at the start.
            FrameDriver.Run(3, 0.25f);
            Near(Vector3.zero, mover.transform.localPosition);
            mover.StartMove();
            FrameDriver.Step(0.5f);
            // At t = 0.5 the quadratic curve gives 0.25·(0,0) + 0.5·(1,2) + 0.25·(2,0) = (1,1).
            Near(new Vector3(1, 1, 0), mover.transform.localPosition);
            FrameDriver.Step(0.5f);
            Near(new Vector3(2, 0, 0), mover.transform.localPosition);
            // From (1,1) to (2,0) the heading is -45°, plus defaultAngle 90.
            Assert.Equal(45f, mover.transform.localEulerAngles.z, 2);
            // Frames after the end do not call OnComplete again. The name, index and string join
            // into coin7x.
            FrameDriver.Run(3, 0.5f);
            Assert.Equal(new[] { "coin7x" }, done);
            // Frames that do not divide the time still end on the end point.
            mover.ResetData(Vector3.zero, Vector3.zero, new Vector3(5, 1, 0), 1f, 0f);
            mover.StartMove();
            // Four 0.3 s frames overshoot the 1 s duration by 0.2 s.
            FrameDriver.Run(4, 0.3f);
            Near(new Vector3(5, 1, 0), mover.transform.localPosition);
        }

        [Fact]
        public void BezierMoversFaceTheirWayInWorldSpace()
        {
            var one = new GameObject("one").AddComponent<BezierMove>();
            // With isWord and isRotate both set, transform.forward is expected to turn along the
            // path rather than the object rotating about z.
            one.isWord = one.isRotate = true;
            one.ResetData(Vector3.zero, new Vector3(1, 0, 0), new Vector3(2, 0, 0), 1f, 0f);
            one.StartMove();
            var two = new GameObject("two").AddComponent<BezierMoveTwo>();
            two.isWord = two.isRotate = true;
            two.ResetData(Vector3.zero, new Vector3(0, 1, 0), new Vector3(0, 2, 0), new Vector3(0, 3, 0), 1f, 0f);
            two.StartMove();
            // Both paths are straight lines: +x for the quadratic mover and +y for the cubic one.
            FrameDriver.Step(0.5f);
            Near(Vector3.right, one.transform.forward);
            Near(Vector3.up, two.transform.forward);
        }

        [Fact]
        public void BezierMoveTwoEndsOnTheEndAndMayRestartFromItsCallback()
        {
            var mover = new GameObject("ship").AddComponent<BezierMoveTwo>();
            Vector3 end = new Vector3(3, 3, 0);
            int calls = 0;
            // The first completion restarts the mover on a path from end back to the origin. The
            // second completion does nothing, so calls stops at 2.
            mover.OnComplete = (go, i, s) =>
            {
                if (++calls == 1) { mover.ResetData(end, end, end, Vector3.zero, 1f, 0f); mover.StartMove(); }
            };
            mover.ResetData(Vector3.zero, new Vector3(0, 3, 0), new Vector3(3, 0, 0), end, 1f, 0f);
            mover.StartMove();
            FrameDriver.Step(0.5f);
            // The cubic curve through (0,0), (0,3), (3,0), (3,3) at t = 0.5 gives 0.375·(0,3) +
            // 0.375·(3,0) + 0.125·(3,3) = (1.5,1.5).
            Near(new Vector3(1.5f, 1.5f, 0), mover.transform.localPosition);
            // 0.6 s takes it past 1 s, yet it lands exactly on end, and there the callback
            // restarts it.
            FrameDriver.Step(0.6f);
            Near(end, mover.transform.localPosition);
            FrameDriver.Run(3, 0.5f);
            Near(Vector3.zero, mover.transform.localPosition);
            Assert.Equal(2, calls);
        }

        [Fact]
        public void RevolutionOrbitsItsAxisByItsSpeedEachFrame()
        {
            var axis = new GameObject("axis");
            axis.transform.position = new Vector3(1, 1, 0);
            var rev = new GameObject("moon").AddComponent<Revolution>();
            rev.transform.position = new Vector3(2, 1, 0);
            rev.Axis = axis;
            rev.RotateSpeed = 90f;
            // One frame turns the moon the full 90° about (1,1), from (2,1) to (1,2), even though
            // the frame is 0.5 s long.
            FrameDriver.Step(0.5f);
            Near(new Vector3(1, 2, 0), rev.transform.position);
        }

        [Fact]
        public void FollowersCopyTheirTargetEveryFrame()
        {
            var parent = new GameObject("parent");
            parent.transform.position = new Vector3(10, 0, 0);
            var target = new GameObject("target");
            target.transform.SetParent(parent.transform);
            // The world follower copies the target's world position (10 + 1, 2, 3). The local
            // follower copies the target's localPosition onto its own position.
            var world = new GameObject("world").AddComponent<FollowMono>();
            world.tfTarget = target.transform;
            var local = new GameObject("local").AddComponent<FollowMono>();
            local.bLocal = true;
            local.tfTarget = target.transform;
            var cam = new GameObject("cam").AddComponent<FollowToSceneCamera>();
            cam.camera_tf = target.transform;
            // The probed object is expected at distance units along +z from the probe: (1,1,1) +
            // (0,0,5).
            var probe = new GameObject("probe").AddComponent<TestDistance>();
            probe.target = new GameObject("probed");
            probe.distance = 5f;
            // A FollowToSceneCamera with no camera_tf must get through the frame without error.
            new GameObject("idle").AddComponent<FollowToSceneCamera>();
            target.transform.localPosition = new Vector3(1, 2, 3);
            probe.transform.position = new Vector3(1, 1, 1);
            FrameDriver.Step();
            Near(new Vector3(11, 2, 3), world.transform.position);
            Near(new Vector3(1, 2, 3), local.transform.position);
            Near(new Vector3(11, 2, 3), cam.transform.position);
            Near(new Vector3(1, 1, 6), probe.target.transform.position);
        }

        [Fact]
        public void AddBloodIconsRisePulseStaggerAndHideAfterStop()
        {
            var go = new GameObject("blood");
            // Inactive until the targets are assigned, so the component's Awake and OnEnable see
            // them.
            go.SetActive(false);
            var fx = go.AddComponent<AddBloodEffectMono>();
            Transform[] icons = new Transform[3];
            for (int i = 0; i < 3; i++) icons[i] = new GameObject("icon" + i).transform;
            fx.target1 = icons[0]; fx.target2 = icons[1]; fx.target3 = icons[2];
            go.SetActive(true);
            fx.Play(1f);
            FrameDriver.Step(0.2f);
            // At 0.2 s the first icon has risen to 0.6 and shrunk to 0.56 on x and y, while z
            // stays at 1; the second icon has not started yet.
            Near(new Vector3(0, 0.6f, 0), icons[0].localPosition);
            Near(Vector3.one * 0.56f + new Vector3(0, 0, 0.44f), icons[0].localScale);
            Assert.Equal(Vector3.one, icons[1].localScale);
            FrameDriver.Step(0.2f);
            Assert.True(icons[1].localScale.x < 0.6f && icons[1].localPosition.y > 0f);
            // Past the play time the icons finish their cycle and hide when they wrap.
            FrameDriver.RunFor(2.4f, 0.05f);
            foreach (Transform t in icons) Assert.Equal(Vector3.zero, t.localScale);
            Vector3 rest = icons[0].localPosition;
            // Hidden icons no longer move.
            FrameDriver.Run(5, 0.05f);
            Assert.Equal(rest, icons[0].localPosition);
        }

        [Fact]
        public void RotationMonoEasesItsSpeedsAndAlternatesRunAndPause()
        {
            var go = new GameObject("virus");
            // Inactive until randomDir and both targets are set.
            go.SetActive(false);
            var spin = go.AddComponent<RotationMono>();
            spin.randomDir = false;
            spin.target2 = new GameObject("ring").transform;
            spin.target3 = new GameObject("core").transform;
            go.SetActive(true);
            FrameDriver.Step(0.125f);
            // The starting speed is 100°/s: 0.125 s gives 12.5°.
            Assert.Equal(12.5f, go.transform.localEulerAngles.z, 2);
            // Each frame, the current speed moves toward the 200 goal by the change speed, giving
            // 150 and then 200, which add 18.75° and 25°.
            spin.SetChangeSpeed(50f);
            spin.SetSpeed(200f, 1);
            FrameDriver.Step(0.125f);
            Assert.Equal(31.25f, go.transform.localEulerAngles.z, 2);
            FrameDriver.Step(0.125f);
            Assert.Equal(56.25f, go.transform.localEulerAngles.z, 2);
            // Ring: runs 25° (two frames), pauses 0.5 s (four frames), then runs again; the core
            // (speed -100) mirrors it.
            spin.SetSleepTime(25f, 0.5f, 2);
            spin.SetSleepTime(25f, 0.5f, 3);
            var ring = new List<float>();
            var core = new List<float>();
            for (int i = 0; i < 8; i++)
            {
                FrameDriver.Step(0.125f);
                ring.Add(Mathf.Round(spin.target2.localEulerAngles.z * 100f) / 100f);
                // The core turns the other way, so its angle is measured back from 360.
                core.Add(Mathf.Round((360f - spin.target3.localEulerAngles.z) * 100f) / 100f);
            }
            Assert.Equal(new[] { 50f, 62.5f, 62.5f, 62.5f, 62.5f, 62.5f, 75f, 87.5f }, ring);
            Assert.Equal(ring, core);
            // Turning the direction sends the goal speed the other way; the current speed eases
            // over: 150, 100, ... -200 in eight frames, 25° back in all.
            spin.ChangeDir();
            FrameDriver.Run(8, 0.125f);
            // Before the turn the body is at 56.25 + 8·25 = 256.25. The eased speeds sum to
            // -200°/s, which over frames of 0.125 s is -25°, giving 231.25.
            Assert.Equal(231.25f, go.transform.localEulerAngles.z, 2);
        }

        [Fact]
        public void BillboardTurnsToTheCameraOnceThereIsOne()
        {
            var board = new GameObject("board").AddComponent<Billboard>();
            // With no camera in the scene, the board keeps its identity rotation.
            FrameDriver.Step();
            Assert.Equal(Quaternion.identity, board.transform.rotation);
            var cam = new GameObject("cam").AddComponent<Camera>();
            cam.transform.position = new Vector3(3, 4, -10);
            FrameDriver.Step();
            // (3,4) normalized is (0.6,0.8); the camera's z of -10 plays no part in the expected
            // facing.
            Near(new Vector3(0.6f, 0.8f, 0), board.transform.forward);
        }

        [Fact]
        public void CameraZoomDriveZoomsWithTheWheelAndPansWithKeysAndDrag()
        {
            var go = new GameObject("cam");
            var cam = go.AddComponent<Camera>();
            go.AddComponent<CameraZoomDrive>();
            // Each simulated input value holds until it is set again, so it is cleared before the
            // next step.
            Input.SetAxis("Mouse ScrollWheel", 0.1f);
            FrameDriver.Step(0.5f);
            // A wheel value of 0.1 takes the default 60° field of view to 59.
            Assert.Equal(59f, cam.fieldOfView);
            Input.SetAxis("Mouse ScrollWheel", 0f);
            Input.SetKey(KeyCode.A, true);
            FrameDriver.Step(0.5f);
            // A alone moves the camera +5 on x in this half-second frame.
            Near(new Vector3(5, 0, 0), go.transform.position);
            Input.SetKey(KeyCode.A, false);
            Input.SetKey(KeyCode.D, true);
            Input.SetKey(KeyCode.W, true);
            FrameDriver.Step(0.5f);
            // D undoes the 5 on x, and W moves the camera -250 on y.
            Near(new Vector3(0, -250, 0), go.transform.position);
            Input.SetKey(KeyCode.D, false);
            Input.SetKey(KeyCode.W, false);
            Input.SetMouseButton(2, true);
            Input.SetAxis("Mouse X", 1f);
            Input.SetAxis("Mouse Y", -1f);
            FrameDriver.Step(0.5f);
            // Dragging with the middle button and mouse deltas (1, -1) shifts the camera by (-20,
            // +20).
            Near(new Vector3(-20, -230, 0), go.transform.position);
        }
    }
}
