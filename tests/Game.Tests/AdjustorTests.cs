using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class AdjustorTests : EngineTest
    {
        private readonly int width = Screen.width, height = Screen.height;

        public override void Dispose()
        {
            Screen.width = width;
            Screen.height = height;
            base.Dispose();
        }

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

            persp.GetComponent<CameraAjustor>().SetFieldOfView(40f);
            FrameDriver.RunFor(3f);
            Assert.Equal(40f * 0.97f * widen, persp.GetComponent<Camera>().fieldOfView, 3);
        }
    }
}
