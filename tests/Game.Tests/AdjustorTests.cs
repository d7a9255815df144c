/*
 * Runs the screen-fitting components at chosen screen sizes and checks their results: the static
 * measurements of AdjustorTools, camera widening, a layout placed by FruitAdjust, particle scale
 * under a window root, a cover panel for unsupported ratios, and material property access.
 * Screen.width and Screen.height are static and set by several tests, so each test saves and
 * restores them. At builds the named RectTransform paths that the tests set up. Checks that repeat
 * after some seconds are reached by running frames through FrameDriver.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class AdjustorTests : EngineTest
    {
        /// <summary>
        /// xUnit builds a new test object for each test, so these hold the sizes from before this
        /// test and Dispose puts them back.
        /// </summary>
        private readonly int width = Screen.width, height = Screen.height;

        public override void Dispose()
        {
            Screen.width = width;
            Screen.height = height;
            base.Dispose();
        }

        /// <summary>
        /// For 1920x1080 the expected aspect is 0.5625 (1080 / 1920), the canvas scale 1.6875 (1080
        /// / 640) and the UI height 640 / 0.5625, about 1137.8. After the switch to 1200x1600, 2.1
        /// seconds pass the two-second point, and the expected values become 0.75 and 1600 / 1136,
        /// about 1.408.
        /// </summary>
        [Fact]
        public void AdjustorToolsMeasuresTheScreenNowAndAgainAfterTwoSeconds()
        {
            Screen.width = 1920;
            Screen.height = 1080;
            new GameObject("adjust").AddComponent<AdjustorTools>();
            Assert.Equal(0.5625f, AdjustorTools.screenAspect, 4);
            Assert.Equal(1.6875f, AdjustorTools.canvasScale, 4);
            Assert.Equal(640f, AdjustorTools.curWidth_UI);
            Assert.Equal(640f / 0.5625f, AdjustorTools.curHeight_UI, 2);

            Screen.width = 1200;
            Screen.height = 1600;
            FrameDriver.RunFor(2.1f);
            Assert.Equal(0.75f, AdjustorTools.screenAspect, 4);
            Assert.Equal(AdjustorTools.initialAspect * 1136f, AdjustorTools.curWidth, 2);
            Assert.Equal(1600f / 1136f, AdjustorTools.canvasScale, 4);
        }

        /// <summary>
        /// At 720x1440 the widening factor is initialAspect / 0.5 (720 / 1440). A perspective
        /// camera's 60 degrees is expected as 60 x 0.97 x factor, and an orthographic size of 4 as
        /// 4 x factor, without the 0.97.
        /// </summary>
        [Fact]
        public void CameraAjustorWidensCamerasOnNarrowScreens()
        {
            Screen.width = 720;
            Screen.height = 1440;
            new GameObject("adjust").AddComponent<AdjustorTools>();
            var persp = new GameObject("persp");
            persp.AddComponent<Camera>().fieldOfView = 60f;
            persp.AddComponent<CameraAjustor>();
            float widen = AdjustorTools.initialAspect / 0.5f;
            Assert.Equal(60f * 0.97f * widen, persp.GetComponent<Camera>().fieldOfView, 3);

            var ortho = new GameObject("ortho");
            Camera oc = ortho.AddComponent<Camera>();
            oc.orthographic = true;
            ortho.AddComponent<CameraAjustor>().SetOrthographicSize(4f);
            Assert.Equal(4f * widen, oc.orthographicSize, 3);
            Assert.False(CameraAjustor._isHeightFull);

            // A field of view set later is expected to be widened the same way once three seconds
            // of frames have run.
            persp.GetComponent<CameraAjustor>().SetFieldOfView(40f);
            FrameDriver.RunFor(3f);
            Assert.Equal(40f * 0.97f * widen, persp.GetComponent<Camera>().fieldOfView, 3);
        }

        // A RectTransform object at the given path under root, made on the way.
        private static RectTransform At(Transform root, string path)
        {
            Transform t = root;
            foreach (string part in path.Split('/'))
            {
                Transform next = t.Find(part);
                // A part is made only when Find misses it, so paths that share a prefix share
                // those objects.
                if (next == null)
                {
                    next = new GameObject(part, typeof(RectTransform)).transform;
                    next.SetParent(t, false);
                }
                t = next;
            }
            return (RectTransform)t;
        }

        [Fact]
        public void FruitAdjustPlacesTheLayoutForTheScreenHeight()
        {
            var go = new GameObject("fruit", typeof(RectTransform));
            var root = (RectTransform)go.transform;
            root.sizeDelta = new Vector2(640, 1208);
            root.localScale = new Vector3(0.5f, 0.5f, 1f);
            foreach (string p in new[] { "bottomleft", "Container" }) At(root, p);
            foreach (string mode in new[] { "auto", "free" })
                foreach (string c in new[] { "ParticleSystem1", "ParticleSystem2", "zidonghuxi" }) At(root, "bot/spin/" + mode + "/zidonghuxi/" + c);
            // Because At reuses parts, the "free" branch ends up holding both the zidonghuxi
            // children from the loop above and the mianfeicishu children from this one.
            foreach (string mode in new[] { "free", "normal" })
                for (int i = 1; i <= 5; i++) At(root, "bot/spin/" + mode + "/mianfeicishu/ParticleSystem" + i);
            foreach (string k in new[] { "k_lizi", "k_lizi (1)", "k_lizi (2)", "k_lizi (3)" })
                foreach (string c in new[] { "k_lizi2", "k_l" }) At(root, "Container/topbg/mianfei/jiemi_mianfei_light/" + k + "/" + c);
            go.AddComponent<FruitAdjust>();
            FrameDriver.Step();

            Assert.Equal(-608f, At(root, "bot").anchoredPosition.y, 3);
            Assert.Equal(-387f, At(root, "bottomleft").anchoredPosition.y, 3);
            Assert.Equal(-552f, At(root, "Container").anchoredPosition.y, 3);
            Assert.Equal(-16.8531932f * 0.5f, At(root, "bot/spin/free/zidonghuxi/ParticleSystem2").localScale.x, 4);
            Assert.Equal(13.8666658f, At(root, "bot/spin/normal/mianfeicishu/ParticleSystem5").localScale.z, 4);
            Assert.Equal(0.8965f, At(root, "Container/topbg/mianfei/jiemi_mianfei_light/k_lizi/k_lizi2").localScale.x, 4);
            Assert.Equal(0.995f, At(root, "Container/topbg/mianfei/jiemi_mianfei_light/k_lizi (3)/k_l").localScale.x, 4);
        }

        [Fact]
        public void ParticleAdjustorScalesWithTheWindowRoot()
        {
            var win = new GameObject("win");
            win.AddComponent<sluaAux.luaMonoBehaviour>();
            // The window root's scale is twice 0.000902109, and after one frame the effect under
            // it is expected at a local scale of 2.
            win.transform.localScale = Vector3.one * 0.000902109f * 2f;
            var fx = new GameObject("fx");
            fx.transform.SetParent(win.transform, false);
            fx.AddComponent<ParticleAdjustor>();
            FrameDriver.Step();
            Assert.Equal(2f, fx.transform.localScale.x, 4);
        }

        [Fact]
        public void OcclusionMonoCoversScreensOutsideTheSupportedRatios()
        {
            // At 1080x2000 the hidden Panel stays hidden, and at 1600x1200 it is shown. Each
            // screen size is set before that object gets its OcclusionMono.
            Screen.width = 1080;
            Screen.height = 2000;
            new GameObject("adjust").AddComponent<AdjustorTools>();
            var ok = new GameObject("ok");
            At(ok.transform, "Panel").gameObject.SetActive(false);
            ok.AddComponent<OcclusionMono>();
            FrameDriver.Step();
            Assert.False(ok.transform.Find("Panel").gameObject.activeSelf);

            Screen.width = 1600;
            Screen.height = 1200;
            var wide = new GameObject("wide");
            At(wide.transform, "Panel").gameObject.SetActive(false);
            wide.AddComponent<OcclusionMono>();
            FrameDriver.Step();
            Assert.True(wide.transform.Find("Panel").gameObject.activeSelf);

            // The screen changes after ok was set up. A size saved for this device model, under
            // "deviceModel <model>" plus X and Y, is expected to become ok's Panel size once 7.1
            // seconds have run.
            Screen.width = 500;
            Screen.height = 1200;
            PlayerPrefs.SetInt("deviceModel " + SystemInfo.deviceModel, 1);
            PlayerPrefs.SetFloat("deviceModel " + SystemInfo.deviceModel + "X", 600f);
            PlayerPrefs.SetFloat("deviceModel " + SystemInfo.deviceModel + "Y", 1200f);
            FrameDriver.RunFor(7.1f);
            Assert.True(ok.transform.Find("Panel").gameObject.activeSelf);
            Assert.Equal(new Vector2(600f, 1200f), ((RectTransform)ok.transform.Find("Panel")).sizeDelta);
        }

        [Fact]
        public void MaterialToolsReachTheMaterialByPropertyName()
        {
            var mat = new Material(Shader.Find("UI/Default"));
            var tex = new Texture2D(4, 4);
            mat.SetTexture("_MainTex", tex);
            // On a UI/Default material the property is expected to be absent before SetFloat and
            // present after it.
            Assert.False(QuanoRia_MaterialTools.HasProperty(mat, "_Gray"));
            QuanoRia_MaterialTools.SetFloat(mat, "_Gray", 0.5f);
            Assert.True(QuanoRia_MaterialTools.HasProperty(mat, "_Gray"));
            Assert.Equal(0.5f, mat.GetFloat("_Gray"));
            Assert.Same(tex, QuanoRia_MaterialTools.GetTexture(mat, "_MainTex"));
        }
    }
}
