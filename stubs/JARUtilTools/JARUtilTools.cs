// Stand-in for the game's Android bridge library (JARUtilTools, reached through JNI) that uploads
// files over HTTP. Here it really posts the file to the URL it is given (a multipart form, field
// "file", under the given file name) and reports back as the native side would with
// UnitySendMessage: by the listener object's name, on the main thread in a later frame, the
// messages onStart, onProgress("sent|total"), then onSuccess("status|path|reply") or
// onFailure("status|message"), then onFinish.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

public class JARUtilTools
{
    private static readonly ConcurrentQueue<Action> replies = new ConcurrentQueue<Action>();

    static JARUtilTools()
    {
        FrameDriver.Updating += () => { Action reply; while (replies.TryDequeue(out reply)) reply(); };
        FrameDriver.Resetting += () => replies.Clear();
    }

    // relativeUrl asks for a url under the base set by the native init; the game passes full urls.
    public void asyncHttpUploadFile(string url, bool relativeUrl, string destFileName, string fileAbsolutePath, string gameObjectName)
    {
        Reply(gameObjectName, "onStart", "");
        Task.Run(async () =>
        {
            try
            {
                byte[] bytes = File.ReadAllBytes(fileAbsolutePath);
                using (var client = new HttpClient())
                using (var form = new MultipartFormDataContent())
                {
                    form.Add(new ByteArrayContent(bytes), "file", destFileName);
                    HttpResponseMessage response = await client.PostAsync(url, form);
                    string body = await response.Content.ReadAsStringAsync();
                    int status = (int)response.StatusCode;
                    Reply(gameObjectName, "onProgress", bytes.Length + "|" + bytes.Length);
                    if (response.IsSuccessStatusCode) Reply(gameObjectName, "onSuccess", status + "|" + fileAbsolutePath + "|" + body);
                    else Reply(gameObjectName, "onFailure", status + "|" + body);
                }
            }
            catch (Exception e)
            {
                Reply(gameObjectName, "onFailure", "0|" + e.Message);
            }
            Reply(gameObjectName, "onFinish", "");
        });
    }

    private static void Reply(string gameObjectName, string method, string message)
    {
        replies.Enqueue(() =>
        {
            GameObject go = GameObject.Find(gameObjectName);
            if (go != null) go.SendMessage(method, message, SendMessageOptions.DontRequireReceiver);
        });
    }
}
