/*
 * Publishes itself through the static Instance on Awake, and each of its six HTTP listener
 * overrides is empty, so callbacks routed here do nothing.
 */
using UnityEngine;
using UI.Controller;
using LuaInterface;
using Utils;

public class GameHeadHttpUp : QuanoRia_AsyncHttpResponseListner
{
    public static GameHeadHttpUp Instance;

    void Awake()
    {
        Instance = this;
    }

	void Start () {
	}
	void Update () {

	}

    public override void onStartAbstract()
    {
    }

    public override void onProgressAbstract(long currentSize, long totalSize)
    {
    }

    public override void onSuccessAbstract(string statusCode, string filePath, string msg)
    {
    }
    public override void onFailureAbstract(string statusCode, string msg)
    {
    }

    public override void onFinishAbstract()
    {
    }

    public override void onRetryAbstract()
    {
    }

    
}
