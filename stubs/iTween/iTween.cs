// Stand-in for iTween: FadeTo(GameObject, Hashtable) as a component on the target that fades the
// alpha of its UI graphics, sprites and renderer materials (children too unless "includechildren"
// is false) to "alpha" (or "amount") over "time" seconds after "delay", then sends "oncomplete"
// (with "oncompleteparams") to "oncompletetarget" (the target by default) and removes itself.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
    private readonly List<Action<float>> setters = new List<Action<float>>();
    private readonly List<float> starts = new List<float>();
    private float to, time = 1f, delay, elapsed;
    private string onComplete;
    private object onCompleteParams;
    private GameObject onCompleteTarget;

    public static void FadeTo(GameObject target, Hashtable args)
    {
        var fade = target.AddComponent<iTween>();
        fade.to = Number(args, "alpha", Number(args, "amount", 0f));
        fade.time = Number(args, "time", 1f);
        fade.delay = Number(args, "delay", 0f);
        fade.onComplete = args["oncomplete"] as string;
        fade.onCompleteParams = args["oncompleteparams"];
        fade.onCompleteTarget = args["oncompletetarget"] as GameObject ?? target;
        bool children = !(args["includechildren"] is bool b) || b;
        foreach (Component c in children ? target.GetComponentsInChildren<Component>() : target.GetComponents<Component>())
        {
            if (c is Graphic g) fade.Add(g.color.a, a => { Color k = g.color; k.a = a; g.color = k; });
            else if (c is SpriteRenderer s) fade.Add(s.color.a, a => { Color k = s.color; k.a = a; s.color = k; });
            else if (c is Renderer r && r.sharedMaterial != null) fade.Add(r.material.color.a, a => { Color k = r.material.color; k.a = a; r.material.color = k; });
        }
    }

    private static float Number(Hashtable args, string key, float fallback)
    {
        return args[key] != null ? Convert.ToSingle(args[key]) : fallback;
    }

    private void Add(float start, Action<float> setter) { starts.Add(start); setters.Add(setter); }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        float t = time > 0f ? Mathf.Clamp01((elapsed - delay) / time) : 1f;
        for (int i = 0; i < setters.Count; i++) setters[i](Mathf.Lerp(starts[i], to, t));
        if (t < 1f) return;
        Destroy(this);
        if (!string.IsNullOrEmpty(onComplete)) onCompleteTarget.SendMessage(onComplete, onCompleteParams, SendMessageOptions.DontRequireReceiver);
    }
}
