/*
 * Turns messages from native code into typed calls: each handler splits its '|'-separated string
 * into a fixed number of fields and passes them to the matching abstract method that a subclass
 * implements.
 */
using UnityEngine;

/// <summary>
/// 原生异步上传的回调接收者：原生层按对象名发来消息（onStart、onProgress、onSuccess、onFailure、
/// onFinish、onRetry），参数各项以 '|' 分隔，这里转成对应的 on*Abstract 调用
/// </summary>
public abstract class QuanoRia_AsyncHttpResponseListner : MonoBehaviour
{
    public abstract void onStartAbstract();
    public abstract void onProgressAbstract(long currentSize, long totalSize);
    public abstract void onSuccessAbstract(string statusCode, string filePath, string msg);
    public abstract void onFailureAbstract(string statusCode, string msg);
    public abstract void onFinishAbstract();
    public abstract void onRetryAbstract();

    void onStart(string msg)
    {
        onStartAbstract();
    }

    void onProgress(string msg)
    {
        string[] args = Split(msg, 2);
        long current, total;
        // A field that is not a number is passed on as 0.
        long.TryParse(args[0], out current);
        long.TryParse(args[1], out total);
        onProgressAbstract(current, total);
    }

    void onSuccess(string msg)
    {
        string[] args = Split(msg, 3);
        onSuccessAbstract(args[0], args[1], args[2]);
    }

    void onFailure(string msg)
    {
        string[] args = Split(msg, 2);
        onFailureAbstract(args[0], args[1]);
    }

    void onFinish(string msg)
    {
        onFinishAbstract();
    }

    void onRetry(string msg)
    {
        onRetryAbstract();
    }

    static string[] Split(string msg, int count)
    {
        // The count limit keeps any further '|' in the last field: "200|/a/b|ok|x" with count 3
        // gives "200", "/a/b" and "ok|x".
        string[] parts = (msg ?? "").Split(new char[] { '|' }, count);
        string[] args = new string[count];
        for (int i = 0; i < count; i++)
        {
            // Missing fields, and a null message, become empty strings, so callers can index every
            // field.
            args[i] = i < parts.Length ? parts[i] : "";
        }
        return args;
    }
}
