/*
 * Checks QuanoRia_SoundEffect playback on scene objects. Clips are registered through Clips, and
 * the frame driver advances time so that delayed, repeated and bundle-loaded sounds can be
 * observed. Each case inspects the AudioSource components on the object, finding them by clip name
 * through SourceOf. The cases cover volume and delay, bundle loading, repeats, silencing by name
 * or all at once, a fixed set of sources used in turn, a pool that outlives its maker, and
 * UtilTools playing through the Listener object.
 */
using System.Linq;
using sound;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SoundTests : EngineTest
    {
        private static AudioSource[] Sources(GameObject go) { return go.GetComponents<AudioSource>(); }

        private static AudioSource SourceOf(GameObject go, string clip)
        {
            // Single throws unless exactly one source holds that clip name, so every lookup also
            // asserts that the clip is on one source only.
            return Sources(go).Single(s => s.clip != null && s.clip.name == clip);
        }

        [Fact]
        public void PlayTakesTheClipFromResourcesWithDelayAndVolume()
        {
            Clips("Sounds/hit");
            var go = new GameObject("sfx");
            var sfx = go.AddComponent<QuanoRia_SoundEffect>();
            FrameDriver.Step();
            sfx.Volume = 0.5f;
            sfx.Delay = 0.3f;
            sfx.Play("Sounds/hit");
            AudioSource src = SourceOf(go, "hit");
            Assert.True(src.isPlaying);
            Assert.Equal(0.5f, src.volume);
            Assert.False(src.playOnAwake);
            Assert.Equal(AudioRolloffMode.Linear, src.rolloffMode);
            // The start time is compared to four decimal places: with a Delay of 0.3, playback is
            // expected to begin 0.3 seconds after the current Time.time.
            Assert.Equal(Time.time + 0.3f, src.playStartTime, 4);
            // An unknown path still takes a second source, which is left with no clip and not
            // playing, while the hit keeps playing on the first.
            sfx.Play("Sounds/none");
            Assert.Single(Sources(go), s => s.isPlaying);
            Assert.Null(Sources(go)[1].clip);
        }

        [Fact]
        public void PlayLoadsFromTheBundleWhenStreamingAssetsAreUsed()
        {
            ClientDefine._IsFirstUseStreamingAssets = true;
            try
            {
                Clips("Sounds/boom");
                var go = new GameObject("sfx");
                var sfx = go.AddComponent<QuanoRia_SoundEffect>();
                sfx.Play("Sounds/boom");
                // With streaming assets on, the clip comes from a bundle, so nothing plays on the
                // frame of the call; two frames later it plays and the bundle counts as loaded.
                Assert.DoesNotContain(Sources(go), s => s.isPlaying);
                FrameDriver.Run(2);
                Assert.True(SourceOf(go, "boom").isPlaying);
                Assert.True(asset.AssetManager.getInstance().isAssetbundleLoaded("Sounds/boom.ogg"));
            }
            finally { ClientDefine._IsFirstUseStreamingAssets = false; }
        }

        [Fact]
        public void PlayLoopPlaysNTimesEachOnAnotherSource()
        {
            Clips("coin");
            var go = new GameObject("sfx");
            var sfx = go.AddComponent<QuanoRia_SoundEffect>();
            sfx.PlayLoop("coin", 3, 0.5f);
            // With three repeats half a second apart, only the first has started after 0.2
            // seconds; after a further 2 seconds all three play, each on its own source.
            FrameDriver.RunFor(0.2f);
            Assert.Single(Sources(go), s => s.isPlaying);
            FrameDriver.RunFor(2f);
            Assert.Equal(3, Sources(go).Count(s => s.isPlaying && s.clip.name == "coin"));
        }

        [Fact]
        public void CloseAudioSilencesByNameCloseAllSilencesAllAndStopStops()
        {
            Clips("a", "b");
            var go = new GameObject("sfx");
            var sfx = go.AddComponent<QuanoRia_SoundEffect>();
            sfx.Play("a");
            sfx.Play("b");
            // CloseAudio and CloseAllAudio are static and only zero the volume, so b keeps playing
            // until Stop.
            QuanoRia_SoundEffect.CloseAudio("a");
            Assert.Equal(0f, SourceOf(go, "a").volume);
            Assert.Equal(1f, SourceOf(go, "b").volume);
            QuanoRia_SoundEffect.CloseAllAudio();
            Assert.Equal(0f, SourceOf(go, "b").volume);
            Assert.True(SourceOf(go, "b").isPlaying);
            sfx.Stop();
            Assert.DoesNotContain(Sources(go), s => s.isPlaying);
        }

        [Fact]
        public void TwelveSourcesAreUsedInTurn()
        {
            for (int i = 1; i <= 13; i++) Clips("s" + i);
            var go = new GameObject("sfx");
            var sfx = go.AddComponent<QuanoRia_SoundEffect>();
            for (int i = 1; i <= 13; i++) sfx.Play("s" + i);
            // Thirteen plays on twelve sources: the thirteenth takes the first source, so s1 is
            // gone and s2 to s13 hold one source each.
            Assert.Equal(12, Sources(go).Length);
            Assert.DoesNotContain(Sources(go), s => s.clip.name == "s1");
            Assert.Equal(12, Sources(go).Select(s => s.clip.name).Distinct().Count());
        }

        [Fact]
        public void PoolOutlivesTheObjectThatMadeItsSources()
        {
            Clips("a", "b");
            var first = new GameObject("first").AddComponent<QuanoRia_SoundEffect>();
            first.Play("a");
            Object.Destroy(first.gameObject);
            FrameDriver.Step();
            var go = new GameObject("second");
            // After the first object is destroyed, a new component's Stop and the static close
            // calls must still run, and twelve plays of b must fill twelve sources on the new
            // object.
            go.AddComponent<QuanoRia_SoundEffect>().Stop();
            QuanoRia_SoundEffect.CloseAudio("a");
            QuanoRia_SoundEffect.CloseAllAudio();
            for (int i = 0; i < 12; i++) go.GetComponent<QuanoRia_SoundEffect>().Play("b");
            Assert.Equal(12, Sources(go).Count(s => s.isPlaying));
        }

        [Fact]
        public void PlaySoundEffectPlaysThroughTheListener()
        {
            Clips("Sounds/effect/Other/onclick", "Sounds/audio/RandomRoleEffect", "Sounds/audio/normal_button");
            UtilTools.PlaySoundEffect("Sounds/effect/Other/onclick", 3);
            GameObject listener = GameObject.Find("Listener");
            Assert.NotNull(listener.GetComponent<AudioListener>());
            AudioSource click = SourceOf(listener, "onclick");
            Assert.True(click.isPlaying);
            Assert.Equal(1f, click.volume);
            UtilTools.PlaySoundEffect("Sounds/audio/RandomRoleEffect", 0.4f, false);
            Assert.Equal(0.4f, SourceOf(listener, "RandomRoleEffect").volume);
            Assert.True(click.isPlaying);
            // With true as the last argument the click already playing is expected to stop; with
            // false it keeps playing.
            UtilTools.PlaySoundEffect("Sounds/audio/normal_button", 1f, true);
            Assert.False(click.isPlaying);
            Assert.True(SourceOf(listener, "normal_button").isPlaying);
            Assert.Single(Object.FindObjectsOfType<QuanoRia_SoundEffect>());
        }
    }
}
