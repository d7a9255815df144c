// Stand-in for the Unity engine: WWW and WWWForm. Requests are real: file:// reads the disk and
// http(s) goes out only to a loopback address (no other host is served). A request runs in the
// background and a coroutine that yields the WWW resumes once it has finished.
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
            request = Task.Run(() => Fetch(url, form));
        }

        public string url { get; private set; }
        public bool isDone { get { return request.IsCompleted; } }
        public float progress { get { return isDone ? 1f : 0f; } }
        public override bool keepWaiting { get { Finish(); return false; } }

        // Null on success, as in Unity.
        public string error
        {
            get { Finish(); return request.IsFaulted ? request.Exception.GetBaseException().Message : null; }
        }
        public byte[] bytes { get { Finish(); return request.IsFaulted ? new byte[0] : request.Result; } }
        public string text
        {
            get { using (var reader = new StreamReader(new MemoryStream(bytes), Encoding.UTF8, true)) return reader.ReadToEnd(); }
        }

        public void Dispose() { }

        private void Finish() { ((IAsyncResult)request).AsyncWaitHandle.WaitOne(); }

        private static async Task<byte[]> Fetch(string url, WWWForm form)
        {
            var uri = new Uri(url);
            if (uri.IsFile) return await File.ReadAllBytesAsync(uri.LocalPath);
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

// src/ names the namespace of UnityWebRequest and calls nothing in it.
namespace UnityEngine.Networking { }
