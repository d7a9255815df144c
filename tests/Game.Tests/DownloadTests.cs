/*
 * LoopbackServer answers HTTP on a free local port: GET returns the bytes stored under a path,
 * POST always returns "ok", and every request is queued. DownloadTests points
 * Application.persistentDataPath at a fresh temporary directory, so the cache files and ".ini"
 * indexes the loaders write land there and are deleted in Dispose. Each test starts a load, runs
 * frames with Until while the server thread answers, and checks the texture size, the cached file,
 * its "name=url" index line and the number of GETs. The GET count shows which loads came from disk
 * or memory rather than the network.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SLua;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // A web server on 127.0.0.1: GET serves the bytes put under a path, every request is recorded.
    public sealed class LoopbackServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly string url;
        /// <summary>
        /// Keys are absolute URL paths such as "/a.png".
        /// </summary>
        public readonly ConcurrentDictionary<string, byte[]> files = new ConcurrentDictionary<string, byte[]>();
        /// <summary>
        /// A concurrent queue is used because the server thread adds to it while the test thread
        /// reads it.
        /// </summary>
        public readonly ConcurrentQueue<(string method, string path, byte[] body)> requests = new ConcurrentQueue<(string, string, byte[])>();

        public LoopbackServer()
        {
            // Port 0 lets the OS choose a free port. The probe is stopped once its number is read
            // so that HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end in "/", which is why the URL ends with a slash.
            url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(url);
            listener.Start();
            // A background thread does not keep the process alive after the tests finish.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext blocks until a request arrives. Once the listener is stopped it
                // throws, and returning here ends the thread.
                try { ctx = listener.GetContext(); } catch (Exception) { return; }
                var body = new MemoryStream();
                // The request body is copied before it is recorded, so tests can inspect what was
                // uploaded.
                ctx.Request.InputStream.CopyTo(body);
                requests.Enqueue((ctx.Request.HttpMethod, ctx.Request.Url.AbsolutePath, body.ToArray()));
                byte[] reply;
                if (ctx.Request.HttpMethod == "POST") reply = System.Text.Encoding.UTF8.GetBytes("ok");
                else if (!files.TryGetValue(ctx.Request.Url.AbsolutePath, out reply)) ctx.Response.StatusCode = 404;
                if (reply != null) ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>
        /// Stopping the listener makes the blocked GetContext in Serve throw, which ends that
        /// thread.
        /// </summary>
        public void Dispose() { listener.Stop(); listener.Close(); }
    }

    public class DownloadTests : EngineTest
    {
        /// <summary>
        /// The original path is kept so Dispose can restore it for later tests.
        /// </summary>
        private readonly string savedPath = Application.persistentDataPath;
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own directory.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "restest-" + Guid.NewGuid().ToString("N"));
        private readonly LoopbackServer server = new LoopbackServer();

        public DownloadTests() { Application.persistentDataPath = dir; }

        /// <summary>
        /// The base is disposed first, then the server, then the original data path is restored,
        /// and only then is the directory deleted with all its contents.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            server.Dispose();
            Application.persistentDataPath = savedPath;
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        // The bytes of a PNG header of the given size.
        private static byte[] Png(int w, int h)
        {
            // Only the size fields are filled in. Every other byte after the 8-byte signature
            // stays zero.
            var b = new byte[32];
            new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 }.CopyTo(b, 0);
            // The width is stored big-endian at offset 16 and the height at offset 20. For
            // example, w = 16 puts 16 in b[19] and zero in b[16..18].
            b[16] = (byte)(w >> 24); b[17] = (byte)(w >> 16); b[18] = (byte)(w >> 8); b[19] = (byte)w;
            b[20] = (byte)(h >> 24); b[21] = (byte)(h >> 16); b[22] = (byte)(h >> 8); b[23] = (byte)h;
            return b;
        }

        // Frames run while the network answers.
        private static bool Until(Func<bool> done)
        {
            // Runs at most 500 frames with a 5 ms sleep each, and returns the final check so the
            // caller can assert on it.
            for (int i = 0; i < 500 && !done(); i++) { FrameDriver.Step(); Thread.Sleep(5); }
            return done();
        }

        /// <summary>
        /// Counts only GETs, so the POST upload is not included.
        /// </summary>
        private int Gets() { int n = 0; foreach (var r in server.requests) if (r.method == "GET") n++; return n; }

        [Fact]
        public void GameHeadLoaderLoadsFromTheNetworkFromDiskAndFromMemory()
        {
            // Random names keep these entries apart from anything a loader already holds from
            // another test. onDisk is pre-cached on disk, while fresh is not.
            string onDisk = "p" + Guid.NewGuid().ToString("N"), fresh = "p" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(Path.Combine(dir, "Icon"));
            File.WriteAllBytes(Path.Combine(dir, "Icon", onDisk + ".png"), Png(3, 5));
            // The index maps onDisk to old.png, which the server does not serve, so a successful
            // load of onDisk proves the file came from disk.
            File.WriteAllText(Path.Combine(dir, "Icon", "IconConfig.ini"), "[IconList]\n" + onDisk + "=" + server.url + "old.png\n");
            server.files["/a.png"] = Png(16, 32);
            server.files["/b.png"] = Png(8, 4);
            var loader = new GameObject("UIRoot").AddComponent<GameHeadLoader>();
            var head = new GameObject("head").AddComponent<RawImage>();

            loader.LoadHead(server.url + "a.png", head, fresh);
            Assert.True(Until(() => head.texture != null));
            Assert.Equal(16, head.texture.width);
            Assert.True(File.Exists(Path.Combine(dir, "Icon", fresh + ".png")));
            // After the download, the file is saved as "<name>.png" and an index line pairing the
            // name with its URL is written.
            Assert.Contains(fresh + "=" + server.url + "a.png", File.ReadAllText(Path.Combine(dir, "Icon", "IconConfig.ini")));

            var again = new GameObject("again").AddComponent<RawImage>();
            loader.LoadHead(server.url + "a.png", again, fresh);
            // The same name and URL give back the same texture instance with no waiting, so the
            // result comes from memory.
            Assert.Same(head.texture, again.texture);

            var local = new GameObject("local").AddComponent<RawImage>();
            loader.LoadHead(server.url + "old.png", local, onDisk);
            Assert.True(Until(() => local.texture != null));
            Assert.Equal(5, local.texture.height);
            // Only a.png was fetched over the network. The onDisk image came from disk even though
            // its URL differs from the one in the index.
            Assert.Equal(1, Gets());

            // A known name with a new URL is downloaded again: the GET count reaches 2 and the
            // width becomes 8.
            loader.LoadHead(server.url + "b.png", again, fresh);
            Assert.True(Until(() => again.texture.width == 8));
            Assert.Equal(2, Gets());
        }

        [Fact]
        public void ActivityImagesComeFromTheNetworkThenMemoryOrDisk()
        {
            string name = "act" + Guid.NewGuid().ToString("N") + ".png";
            server.files["/img/" + name] = Png(20, 10);
            var dl = ActivityImageDowloader.getInstance();
            var got = new List<(int, Texture2D)>();
            // The callback receives a result code and a texture. Code 0 comes with the downloaded
            // image.
            dl.GetActivityTexture(server.url + "img/" + name, (code, tex) => got.Add((code, tex)));
            Assert.True(Until(() => got.Count == 1));
            Assert.Equal(0, got[0].Item1);
            Assert.Equal(20, got[0].Item2.width);
            // The file is cached under the last segment of the URL, and the index line pairs that
            // name with the full URL.
            Assert.True(File.Exists(Path.Combine(dir, "ActivityImage", name)));
            Assert.Contains(name + "=" + server.url + "img/" + name, File.ReadAllText(Path.Combine(dir, "ActivityImage", "ActivityImageConfig.ini")));
            dl.GetActivityTexture(server.url + "img/" + name, (code, tex) => got.Add((code, tex)));
            // The second request is answered from memory with the same texture before any frame
            // runs.
            Assert.Same(got[0].Item2, got[1].Item2);

            string disk = "disk" + Guid.NewGuid().ToString("N") + ".png";
            File.WriteAllBytes(Path.Combine(dir, "ActivityImage", disk), Png(6, 7));
            File.AppendAllText(Path.Combine(dir, "ActivityImage", "ActivityImageConfig.ini"), disk + "=" + server.url + disk + "\n");
            // InitData rereads the index, which picks up the line appended just above.
            dl.InitData();
            dl.GetActivityTexture(server.url + disk, (code, tex) => got.Add((code, tex)));
            Assert.True(Until(() => got.Count == 3));
            Assert.Equal(7, got[2].Item2.height);
            // The disk image was served without a network request, so there is still only one GET.
            Assert.Equal(1, Gets());

            dl.GetActivityTexture(server.url + "missing.png", (code, tex) => got.Add((code, tex)));
            Assert.True(Until(() => got.Count == 4));
            // A 404 reports code 1 with a null texture.
            Assert.Equal((1, (Texture2D)null), got[3]);
        }

        [Fact]
        public void ActivityImageReadFailureCallsBackOnceAndCachesNothing()
        {
            string name = "gone" + Guid.NewGuid().ToString("N") + ".png";
            Directory.CreateDirectory(Path.Combine(dir, "ActivityImage"));
            File.WriteAllBytes(Path.Combine(dir, "ActivityImage", name), Png(6, 7));
            // The index names a file that is deleted after the downloader instance is fetched but
            // before the request. The server does not serve this path either.
            File.WriteAllText(Path.Combine(dir, "ActivityImage", "ActivityImageConfig.ini"), "[ImageList]\n" + name + "=" + server.url + name + "\n");
            var dl = ActivityImageDowloader.getInstance();
            File.Delete(Path.Combine(dir, "ActivityImage", name));
            var got = new List<int>();
            dl.GetActivityTexture(server.url + name, (code, tex) => got.Add(code));
            FrameDriver.Run(5);
            // The read failure gives code 1 exactly once.
            Assert.Equal(new[] { 1 }, got);
            dl.GetActivityTexture(server.url + name, (code, tex) => got.Add(code));
            FrameDriver.Run(5);
            // A second request fails the same way, so nothing from the failed read was kept.
            Assert.Equal(new[] { 1, 1 }, got);
        }

        [Fact]
        public void GameAudioUpdateUploadsTheClipThenTellsTheChatAndLua()
        {
            LuaState lua = StartLua();
            // The Lua hook stores the GameObject it receives in self.done, which the test polls to
            // know the upload finished.
            lua.doString("BattleMainWin = {} function BattleMainWin:AudioUpdateComplete(go) self.done = go end");
            Directory.CreateDirectory(Path.Combine(dir, "Audio"));
            File.WriteAllBytes(Path.Combine(dir, "Audio", "v1.amr"), new byte[] { 1, 2, 3, 4 });
            // AudioUpUrl is static, so it is restored in finally even if an assertion fails.
            string saved = sdk.SDKManager.AudioUpUrl;
            sdk.SDKManager.AudioUpUrl = server.url + "voice";
            try
            {
                var up = new GameObject("AudioUpdate").AddComponent<GameAudioUpdate>();
                var chat = new GameObject("chat");
                // The first comma-separated part names the file in the Audio directory that gets
                // uploaded.
                up.UpdateAudioFile("v1.amr,3,hi", chat);
                Assert.True(Until(() => lua["BattleMainWin.done"] != null));
                Assert.Same(chat, lua["BattleMainWin.done"]);
                // The chat object's ComponentData text receives the whole argument string
                // unchanged.
                Assert.Equal("v1.amr,3,hi", ComponentData.Get(chat).Text);
                Assert.True(server.requests.TryDequeue(out var post));
                Assert.Equal(("POST", "/voice"), (post.method, post.path));
                // Latin1 maps each byte to one character, so the raw file bytes 1, 2, 3, 4 can be
                // found in the multipart body.
                string body = System.Text.Encoding.Latin1.GetString(post.body);
                Assert.Contains("filename=v1.amr", body);
                Assert.Contains("\u0001\u0002\u0003\u0004", body);
            }
            finally { sdk.SDKManager.AudioUpUrl = saved; }
        }
    }
}
