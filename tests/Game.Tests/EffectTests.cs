/*
 * Each test attaches an effect component, runs frames with fixed time steps and compares
 * positions, colours, scales or material floats against values worked out from those steps. The
 * coin tests use the component's own GetPoint or the given end points as the expected positions.
 * The other tests check the radar material's mode floats, the ring loop timing, tilt offsets and
 * the roulette's step count and landing lamp.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // Coin flights, the radar sweep, pulsing rings, the roulette light and tilt-driven elements.
    public class EffectTests : EngineTest
    {
        [Fact]
        public void GoldFlyEffectSpeedsUpAlongItsBowAndReportsItsIndex()
        {
            var parent = new GameObject("ui");
            var coin = new GameObject("coin");
            coin.transform.SetParent(parent.transform);
            var fx = coin.AddComponent<GoldFlyEffect>();
            var done = new List<string>();
            // The recorded text joins the name, whether the target was null and the index, giving
            // "coinTrue3".
            fx.onFinish = (go, target, idx) => done.Add(go.name + (target == null) + idx);
            fx.SetIndex(3);
            // The start's z of 5 does not appear in the expected point below, which uses zero as
            // the start.
            fx.play(new Vector3(0, 0, 5), new Vector3(400, 0, 0), 1, 1f);
            // dis 400/4 = 100: the bow point sits 100/7 = 14 aside and 100/3 = 33 above the middle.
            Vector3 bow = new Vector3(214, 33, 0);
            FrameDriver.Run(6, 0.1f);
            // Five steps of 0.1 s at speed 1, 1.02, ... 1.08 cover 0.52 of the flight.
            Near(fx.GetPoint(Vector3.zero, bow, bow, new Vector3(400, 0, 0), 0.52f), coin.transform.localPosition);
            // The flight must finish within 20 more frames of 0.1 s.
            Assert.True(FrameDriver.RunUntil(() => done.Count > 0, 20, 0.1f));
            Near(new Vector3(400, 0, 0), coin.transform.localPosition);
            Assert.Equal(new[] { "coinTrue3" }, done);
            // Direction -1 puts the bow below the line, at (250, -200).
            fx.play2(Vector3.zero, new Vector3(400, 0, 0), -1, 1f);
            FrameDriver.Run(6, 0.1f);
            bow = new Vector3(250, -200, 0);
            Near(fx.GetPoint(Vector3.zero, bow, bow, new Vector3(400, 0, 0), 0.52f), coin.transform.localPosition);
        }

        [Fact]
        public void GoldFishEffectFliesBetweenObjectsAndAlongTheCurveItIsGiven()
        {
            var parent = new GameObject("ui");
            var coin = new GameObject("coin");
            coin.transform.SetParent(parent.transform);
            var from = new GameObject("from");
            from.transform.position = new Vector3(0, 200, 0);
            var to = new GameObject("to");
            to.transform.position = new Vector3(0, -200, 0);
            var fx = coin.AddComponent<GoldFishEffect>();
            var done = new List<GameObject>();
            fx.onFinish = (go, target, idx) => done.Add(target);
            // Flying between two objects, the coin is still at the start after the first 0.1 s
            // step.
            fx.play4(from, to, 1, 800f);
            FrameDriver.Step(0.1f);
            Near(new Vector3(0, 200, 0), coin.transform.localPosition);
            Assert.True(FrameDriver.RunUntil(() => done.Count > 0, 20, 0.1f));
            Near(new Vector3(0, -200, 0), coin.transform.localPosition);
            Assert.Same(to, done[0]);
            // This overload takes the four curve points directly and a duration of 0.5.
            fx.play(Vector3.zero, new Vector3(100, 0, 0), new Vector3(0, 50, 0), new Vector3(100, 50, 0), 0.5f);
            FrameDriver.Step(0.1f);
            Near(Vector3.zero, coin.transform.localPosition);
            Assert.True(FrameDriver.RunUntil(() => done.Count > 1, 20, 0.1f));
            Near(new Vector3(100, 0, 0), coin.transform.localPosition);
            // Under a parent away from the origin the coin still starts and lands on the world points.
            parent.transform.position = new Vector3(50, 20, 0);
            fx.play4(from, to, 0, 800f);
            // play4 places the coin on the start point at once, before any frame runs.
            Near(from.transform.position, coin.transform.position);
            Assert.True(FrameDriver.RunUntil(() => done.Count > 2, 20, 0.1f));
            Near(to.transform.position, coin.transform.position);
            fx.play2(to.transform.position, from.transform.position, 0, 0.5f);
            Near(to.transform.position, coin.transform.position);
            fx.play(from.transform.position, to.transform.position, Vector3.zero, Vector3.zero, 0.5f);
            Near(from.transform.position, coin.transform.position);
        }

        [Fact]
        public void RadarAnimSweepsThenCompletesModeTwo()
        {
            var go = new GameObject("radar");
            var image = go.AddComponent<Image>();
            var mat = new Material((Shader)null);
            image.material = mat;
            var radar = RadarAnim.Get(go);
            // Get returns the existing component rather than adding a second one.
            Assert.Same(radar, RadarAnim.Get(go));
            // Before any frame the material's _Mode is 30.
            Assert.Equal(30f, mat.GetFloat("_Mode"));
            var needle = new GameObject("needle");
            radar.m_Target = needle;
            FrameDriver.Step(0.5f);
            // After 0.5 s endAngle is 15, and the needle's z of 345 is the same turn as -15.
            Assert.Equal(15f, radar.endAngle, 3);
            Assert.Equal(345f, needle.transform.localEulerAngles.z, 2);
            var done = new List<GameObject>();
            radar.OnCompletion = g => done.Add(g);
            radar.IsMode2 = true;
            // With mode 2 switched on, the sweep runs until the completion callback fires.
            Assert.True(FrameDriver.RunUntil(() => done.Count > 0, 200, 0.05f));
            Assert.Equal(180f, mat.GetFloat("_Mode2"));
            Assert.Equal(180f, mat.GetFloat("_Mode"));
            Assert.Equal(0f, mat.GetFloat("_Mode3"));
            Assert.False(needle.activeSelf);
            // On completion _Mode and _Mode2 end at 180 and _Mode3 at 0, the needle is hidden and
            // IsMode2 is cleared. Twenty more frames do not fire the callback again.
            Assert.False(radar.IsMode2);
            FrameDriver.Run(20, 0.05f);
            Assert.Equal(new[] { go }, done);
        }

        [Fact]
        public void PlaneHeadRingsGrowFadeAndRestartTogether()
        {
            var go = new GameObject("plane");
            // The object is inactive while the ring fields are assigned, so the component does not
            // run until they are set.
            go.SetActive(false);
            var fx = go.AddComponent<PlaneHeadCircleMono>();
            var rings = new SpriteRenderer[2];
            for (int i = 0; i < 2; i++) rings[i] = new GameObject("ring" + i).AddComponent<SpriteRenderer>();
            fx.circle_1 = rings[0].transform;
            fx.circle_2 = rings[1].transform;
            go.SetActive(true);
            FrameDriver.Step(0.1f);
            // Ring 1 grows from 0.37 to 1 over 0.35 s. At 0.1 s that is 0.37 + 0.63 × 0.1 / 0.35 =
            // 0.55, while ring 2 has not started and keeps scale 1.
            Assert.Equal(0.37f + 0.63f * 0.1f / 0.35f, rings[0].transform.localScale.x, 4);
            Assert.Equal(1f, rings[0].color.a);
            Assert.Equal(Vector3.one, rings[1].transform.localScale);
            FrameDriver.Run(4, 0.055f);
            // Ring 1 at 0.32 s is half faded; ring 2 runs 0.15 s behind.
            Assert.Equal(0.5f, rings[0].color.a, 3);
            Assert.Equal(0.37f + 0.63f * 0.17f / 0.35f, rings[1].transform.localScale.x, 4);
            // Six more steps bring ring 1 to 0.65 s: fully faded, at full scale.
            FrameDriver.Run(6, 0.055f);
            Assert.Equal(0f, rings[0].color.a);
            Assert.Equal(1f, rings[0].transform.localScale.x, 4);
            // Ring 2's loop ends at 0.55 s of its own time: both start over.
            FrameDriver.Step(0.055f);
            Assert.Equal(0.37f, rings[0].transform.localScale.x, 4);
            Assert.Equal(1f, rings[0].color.a);
        }

        [Fact]
        public void TiltMovesElementsWithinTheirOffset()
        {
            var gyro = new GameObject("bg").AddComponent<RectTransform>();
            gyro.gameObject.AddComponent<SimpleGyro>();
            var accel = new GameObject("fg").AddComponent<RectTransform>();
            accel.anchoredPosition = new Vector2(100, 0);
            accel.gameObject.AddComponent<SimpleAcceleration>();
            Input.acceleration = new Vector3(0.5f, -1.5f, 0f);
            FrameDriver.Step(0.01f);
            // Gyro target (0.5*17, (1.5-0.5)*-15)*2 = (17,-30), a fifth of the way at 0.01 s * 20.
            Near(new Vector3(3.4f, -6f, 0), gyro.localPosition);
            Near(new Vector3(100.15f, -0.45f, 0), accel.localPosition);
            FrameDriver.Run(100, 0.05f);
            // After 5 s the targets (17, -30) are held to 15 units from the start, so the gyro
            // rests at (15, -15) and the other element at (115, -15).
            Assert.Equal(new Vector2(15, -15), gyro.anchoredPosition);
            Assert.Equal(new Vector2(115, -15), accel.anchoredPosition);
        }

        [Fact]
        public void FlashLightStepsAroundTheRingWithASoundAndLandsOnItsTarget()
        {
            Clips("Sounds/audio/RandomRoleEffect");
            var light = new GameObject("roulette").AddComponent<FlashLight>();
            var images = new List<Image>();
            for (int i = 0; i < 6; i++)
            {
                var go = new GameObject("lamp" + i);
                var image = go.AddComponent<Image>();
                // AddTweenAlpha keeps the RGB values and sets alpha to 0.
                image.color = new Color(1f, 0.5f, 0.2f, 1f);
                light.AddTweenAlpha(image, go);
                images.Add(image);
            }
            Assert.Equal(new Color(1f, 0.5f, 0.2f, 0f), images[0].color);
            int completes = 0, sounds = 0;
            light.OnComplete = () => completes++;
            light.SetParam(0.3f, 2);
            // The roulette is given two turns with a 0.3 parameter, starting at lamp 1 and landing
            // on lamp 4.
            light.StartCircle(1, 4, 0);
            // The loop runs at most 2000 frames of 0.01 s. A frame counts as a sound when an
            // AudioSource's start time equals the current time.
            for (int frame = 0; frame < 2000 && completes == 0; frame++)
            {
                FrameDriver.Step(0.01f);
                if (Object.FindObjectsOfType<AudioSource>().Any(a => a.playStartTime == Time.time)) sounds++;
            }
            // Two turns of six from 1 to 4: 15 steps, each with its sound, then the landing.
            Assert.Equal(15, sounds);
            Assert.Equal(1, completes);
            for (int i = 0; i < 6; i++)
            {
                // Only lamp 4 ends lit and enlarged to 1.1. Every other lamp is transparent at
                // scale 1.
                Assert.Equal(new Color(1f, 0.5f, 0.2f, i == 4 ? 1f : 0f), images[i].color);
                Assert.Equal(i == 4 ? 1.1f : 1f, images[i].transform.localScale.x, 4);
            }
            // A further second of frames does not complete the run a second time.
            FrameDriver.Run(100, 0.01f);
            Assert.Equal(1, completes);
        }
    }
}
