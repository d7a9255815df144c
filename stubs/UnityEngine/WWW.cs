// Stand-in for the Unity engine: WWW and WWWForm. Requests are real: file:// reads the disk at once
// and http(s) goes out in the background, to a loopback address only (no other host is served). A
// coroutine that yields the WWW resumes in the first frame after it has finished.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private readonly Task<byte[]> request;

        public WWW(string url) : this(url, null) { }
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile)
            {
                try { request = Task.FromResult(File.ReadAllBytes(uri.LocalPath)); }
                catch (Exception e) { request = Task.FromException<byte[]>(e); }
            }
            else request = Task.Run(() => Fetch(url, form));
        }

        public string url { get; private set; }
        public bool isDone { get { return request.IsCompleted; } }
        public float progress { get { return isDone ? 1f : 0f; } }
        public override bool keepWaiting { get { return !isDone; } }

        // Null while running and on success, as in Unity.
        public string error { get { return request.IsFaulted ? request.Exception.GetBaseException().Message : null; } }
        public byte[] bytes { get { return request.IsCompletedSuccessfully ? request.Result : new byte[0]; } }
        public string text
        {
            get { using (var reader = new StreamReader(new MemoryStream(bytes), Encoding.UTF8, true)) return reader.ReadToEnd(); }
        }

        // A new texture at each read, sized from the PNG header (8x8, Unity's error image, for other bytes).
        public Texture2D texture
        {
            get
            {
                byte[] b = bytes;
                if (b.Length < 24 || b[1] != 'P' || b[2] != 'N' || b[3] != 'G') return new Texture2D(8, 8);
                return new Texture2D(b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19], b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23]);
            }
        }

        public void Dispose() { }

        private static async Task<byte[]> Fetch(string url, WWWForm form)
        {
            var uri = new Uri(url);
            if (!uri.IsLoopback) throw new InvalidOperationException("Cannot connect to destination host: only loopback addresses are served");
            HttpResponseMessage reply = form == null ? await client.GetAsync(uri)
                : await client.PostAsync(uri, new FormUrlEncodedContent(form.fields));
            if (!reply.IsSuccessStatusCode) throw new InvalidOperationException((int)reply.StatusCode + " " + reply.ReasonPhrase);
            return await reply.Content.ReadAsByteArrayAsync();
        }
    }

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
    }
}

// src/ names this namespace (a using) and calls nothing in it.
namespace UnityEngine.Networking
{
    public class UnityWebRequest { }
}
