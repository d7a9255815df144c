// Stand-in for the Unity engine: the frame driver that plays the engine's part. The host and the
// tests call Step/Run to run frames: Start, FixedUpdate, Update, coroutines, invokes, the
// Updating hook (tweens), LateUpdate, end-of-frame coroutines, then the Destroy calls of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class FrameDriver
    {
        public const float DefaultDelta = 1f / 60f;
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        private static readonly List<KeyValuePair<Object, float>> delayedDestroy = new List<KeyValuePair<Object, float>>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();

        // Called once a frame after Update and the coroutines (the tween engine hooks in here).
        public static event Action Updating;
        // Called by Reset, so that other stand-ins drop their state too.
        public static event Action Resetting;

        private sealed class InvokeEntry
        {
            public MonoBehaviour owner; public string method; public float at;
        }

        // A clean engine: no objects, time at zero, empty prefs and input.
        public static void Reset()
        {
            foreach (GameObject go in GameObject.registry.ToArray())
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            GameObject.registry.Clear();
            behaviours.Clear(); coroutines.Clear(); invokes.Clear(); delayedDestroy.Clear(); pendingDestroy.Clear();
            Time.time = Time.deltaTime = Time.unscaledTime = Time.unscaledDeltaTime = Time.realtimeSinceStartup = 0f;
            Time.frameCount = 0; Time.timeScale = 1f;
            PlayerPrefs.DeleteAll();
            Input.Reset();
            Application.Reset();
            lock (Debug.lines) Debug.lines.Clear();
            Resetting?.Invoke();
        }

        public static void Run(int frames, float dt = DefaultDelta) { for (int i = 0; i < frames; i++) Step(dt); }
        public static void RunFor(float seconds, float dt = DefaultDelta)
        {
            float end = Time.unscaledTime + seconds - dt * 0.5f;
            while (Time.unscaledTime < end) Step(dt);
        }
        // Runs frames until the condition holds; false if it still does not after maxFrames.
        public static bool RunUntil(Func<bool> condition, int maxFrames = 10000, float dt = DefaultDelta)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition()) return true;
                Step(dt);
            }
            return condition();
        }

        public static void Step(float dt = DefaultDelta)
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = dt;
            Time.deltaTime = dt * Time.timeScale;
            Time.unscaledTime += dt;
            // Advances by the frame's dt, so this is simulated time; in Unity realtimeSinceStartup
            // follows the wall clock, whatever the time scale or frame length.
            Time.realtimeSinceStartup += dt;
            Time.time += Time.deltaTime;

            foreach (MonoBehaviour mb in Live())
                if (!mb.started) { mb.started = true; Messages.Call(mb, "Start"); }
            // FixedUpdate runs once each frame, just before Update, and sees the frame's
            // deltaTime; Unity instead runs it on its fixed timestep, zero, one or several times a
            // frame, with deltaTime equal to the fixed step.
            foreach (MonoBehaviour mb in Live()) if (mb.started) Messages.Call(mb, "FixedUpdate");
            foreach (MonoBehaviour mb in Live()) if (mb.started) Messages.Call(mb, "Update");
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done || co.waitEndOfFrame || co.lastFrame == Time.frameCount) continue;
                if (co.waitFor != null && !co.waitFor.done) continue;
                if (co.waitUntil >= 0f && Time.time < co.waitUntil) continue;
                Advance(co);
            }
            RunInvokes();
            Updating?.Invoke();
            foreach (MonoBehaviour mb in Live()) if (mb.started) Messages.Call(mb, "LateUpdate");
            foreach (Coroutine co in coroutines.ToArray())
                if (!co.done && co.waitEndOfFrame) { co.waitEndOfFrame = false; Advance(co); }
            coroutines.RemoveAll(c => c.done);
            foreach (var pair in delayedDestroy.ToArray())
                if (pair.Value <= Time.time) { delayedDestroy.Remove(pair); Object.Destroy(pair.Key); }
            while (pendingDestroy.Count > 0)
            {
                Object o = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                if (!o.destroyed) o.DestroyNow();
            }
            Input.EndFrame();
        }

        private static MonoBehaviour[] Live()
        {
            behaviours.RemoveAll(b => b.destroyed);
            return behaviours.Where(b => b.isLive && b.isActiveAndEnabled).ToArray();
        }

        internal static void Track(MonoBehaviour mb) { if (!behaviours.Contains(mb)) behaviours.Add(mb); }
        internal static void ForgetBehaviour(MonoBehaviour mb)
        {
            behaviours.Remove(mb);
            StopAllCoroutines(mb);
            invokes.RemoveAll(i => i.owner == (object)mb);
        }
        internal static void ScheduleDestroy(Object o, float t) { delayedDestroy.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            var co = new Coroutine { owner = owner };
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                co.done = true;
                return co;
            }
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        // Runs the coroutine until its next wait.
        private static void Advance(Coroutine co)
        {
            co.waitUntil = -1f; co.waitFor = null;
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(co); return; }
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) Finish(co);
                    continue;
                }
                object y = top.Current;
                if (y is WaitForSeconds w) { co.waitUntil = Time.time + w.seconds; return; }
                if (y is WaitForEndOfFrame) { co.waitEndOfFrame = true; return; }
                if (y is Coroutine c) { if (c.done) continue; co.waitFor = c; return; }
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.lastFrame = Time.frameCount;
                return;
            }
        }

        private static void Finish(Coroutine co) { co.done = true; co.stack.Clear(); }
        internal static void StopCoroutine(Coroutine co) { Finish(co); }

        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines) if (co.owner == (object)owner) Finish(co);
        }
        internal static void StopCoroutinesOf(GameObject go)
        {
            foreach (Coroutine co in coroutines) if (co.owner.gameObject == (object)go || co.owner.transform.IsChildOf(go.transform)) Finish(co);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time)
        {
            invokes.Add(new InvokeEntry { owner = owner, method = method, at = Time.time + time });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));
        }

        private static void RunInvokes()
        {
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (e.at > Time.time || !invokes.Contains(e)) continue;
                if (e.owner.destroyed) { invokes.Remove(e); continue; }
                invokes.Remove(e);
                MethodInfo m = Messages.Find(e.owner.GetType(), e.method, 0);
                if (m == null) Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
                else Messages.Invoke(e.owner, m, null);
            }
        }
    }
}
