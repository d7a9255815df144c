// Stand-in for iTween: FadeTo(GameObject, Hashtable) and ScaleTo(GameObject, Hashtable) as a component
// on the target. FadeTo fades the alpha of its UI graphics, sprites and renderer materials (children
// too unless "includechildren" is false) to "alpha" (or "amount"); ScaleTo scales its local scale to
// "scale" (a Vector3). Both run over "time" seconds after "delay", then send "oncomplete" (with
// "oncompleteparams") to "oncompletetarget" (the target by default) and remove themselves.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
    // Each setter takes the progress 0..1.
    private readonly List<Action<float>> setters = new List<Action<float>>();
    private float time = 1f, delay, elapsed;
    private string onComplete;
    private object onCompleteParams;
    private GameObject onCompleteTarget;

    public static void FadeTo(GameObject target, Hashtable args)
    {
        var fade = Begin(target, args);
        float to = Number(args, "alpha", Number(args, "amount", 0f));
        bool children = !(args["includechildren"] is bool b) || b;
        foreach (Component c in children ? target.GetComponentsInChildren<Component>() : target.GetComponents<Component>())
        {
            if (c is Graphic g) fade.Add(g.color.a, to, a => { Color k = g.color; k.a = a; g.color = k; });
            else if (c is SpriteRenderer s) fade.Add(s.color.a, to, a => { Color k = s.color; k.a = a; s.color = k; });
            else if (c is Renderer r && r.sharedMaterial != null) fade.Add(r.material.color.a, to, a => { Color k = r.material.color; k.a = a; r.material.color = k; });
        }
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Transform tf = target.transform;
        Vector3 from = tf.localScale, to = args["scale"] is Vector3 v ? v : from;
        Begin(target, args).setters.Add(t => tf.localScale = Vector3.Lerp(from, to, t));
    }

    private static iTween Begin(GameObject target, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween.time = Number(args, "time", 1f);
        tween.delay = Number(args, "delay", 0f);
        tween.onComplete = args["oncomplete"] as string;
        tween.onCompleteParams = args["oncompleteparams"];
        tween.onCompleteTarget = args["oncompletetarget"] as GameObject ?? target;
        return tween;
    }

    private static float Number(Hashtable args, string key, float fallback)
    {
        return args[key] != null ? Convert.ToSingle(args[key]) : fallback;
    }

    private void Add(float start, float to, Action<float> setter) { setters.Add(t => setter(Mathf.Lerp(start, to, t))); }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        float t = time > 0f ? Mathf.Clamp01((elapsed - delay) / time) : 1f;
        foreach (Action<float> setter in setters) setter(t);
        if (t < 1f) return;
        Destroy(this);
        if (!string.IsNullOrEmpty(onComplete)) onCompleteTarget.SendMessage(onComplete, onCompleteParams, SendMessageOptions.DontRequireReceiver);
    }
}
