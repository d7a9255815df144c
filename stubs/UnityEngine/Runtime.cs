// Stand-in for the Unity engine: Time, Input, Screen, SystemInfo, PlayerPrefs, Application, Debug,
// the coroutine yield types and the attributes that src/ uses. Values are set by the frame driver,
// the host or a test.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public enum KeyCode { None = 0, A = 97, D = 100, S = 115, W = 119, Escape = 27, Space = 32 }

    public static class Input
    {
        private static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static readonly bool[] buttons = new bool[3], buttonsDown = new bool[3], buttonsUp = new bool[3];

        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get; set; }
        public static bool multiTouchEnabled { get; set; } = true;

        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        /// <summary>
        /// An axis that was never set reads 0 here, while Unity throws an ArgumentException for an
        /// axis name that is not set up in its input settings.
        /// </summary>
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }
        public static bool GetMouseButton(int button) { return buttons[button]; }
        public static bool GetMouseButtonDown(int button) { return buttonsDown[button]; }
        public static bool GetMouseButtonUp(int button) { return buttonsUp[button]; }

        // What a device would report: set by the host or a test.
        public static void SetKey(KeyCode key, bool down) { if (down) keys.Add(key); else keys.Remove(key); }
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
        public static void SetMouseButton(int button, bool down)
        {
            if (down && !buttons[button]) buttonsDown[button] = true;
            if (!down && buttons[button]) buttonsUp[button] = true;
            buttons[button] = down;
        }
        internal static void EndFrame() { Array.Clear(buttonsDown, 0, 3); Array.Clear(buttonsUp, 0, 3); }
        internal static void Reset()
        {
            keys.Clear(); axes.Clear(); EndFrame(); Array.Clear(buttons, 0, 3);
            mousePosition = Vector3.zero; acceleration = Vector3.zero; multiTouchEnabled = true;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// These are settable here so a host or test can choose the screen size, while in Unity
        /// width and height are read-only and change only through SetResolution or the window.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public static class SystemInfo
    {
        /// <summary>
        /// These are settable here, while in Unity these SystemInfo values are read-only and come
        /// from the device.
        /// </summary>
        public static string deviceModel { get; set; } = "stand-in";
        public static string deviceUniqueIdentifier { get; set; } = "stand-in-device";
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }

    public static class Application
    {
        /// <summary>
        /// Unlike Unity, where persistentDataPath, streamingAssetsPath, dataPath, platform and
        /// version are read-only and set by the player, here they are settable and the data paths
        /// sit under the system temp folder.
        /// </summary>
        public static string persistentDataPath { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "persistent");
        public static string streamingAssetsPath { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "streaming");
        public static string dataPath { get; set; } = AppContext.BaseDirectory;
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static int targetFrameRate { get; set; } = -1;
        public static string version { get; set; } = "1.0.0";
        // What the device would do: recorded here for the host and the tests to read.
        public static string openedURL { get; private set; }
        public static bool quitRequested { get; private set; }
        public static void OpenURL(string url) { openedURL = url; Debug.Log("OpenURL " + url); }
        public static void Quit() { quitRequested = true; Debug.Log("Application.Quit"); }
        internal static void Reset() { openedURL = null; quitRequested = false; platform = RuntimePlatform.LinuxPlayer; targetFrameRate = -1; }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> store = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) { return store.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return store.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return store.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static void SetInt(string key, int value) { store[key] = value; }
        public static void SetFloat(string key, float value) { store[key] = value; }
        public static void DeleteAll() { store.Clear(); }
        /// <summary>
        /// This does nothing, because the store lives only in memory and is lost when the process
        /// ends, while Unity writes the preferences to disk.
        /// </summary>
        public static void Save() { }
    }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {
        // Every line logged since the last reset, for the host and the tests to read.
        public static readonly List<string> lines = new List<string>();
        public static void Log(object message) { Write(LogType.Log, message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogException(Exception e) { Write(LogType.Exception, e); }
        /// <summary>
        /// The DrawLine overloads do nothing here, while in Unity they draw a line in the Scene
        /// view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        private static void Write(LogType type, object message)
        {
            string line = type + ": " + (message == null ? "Null" : Convert.ToString(message, CultureInfo.InvariantCulture));
            lock (lines) lines.Add(line);
            Console.WriteLine(line);
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal bool done;
        internal float waitUntil = -1f;
        internal Coroutine waitFor;
        internal bool waitEndOfFrame;
        internal int lastFrame = -1;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    // Waits while keepWaiting is true, one frame at a time: the engine reads it as a nested IEnumerator.
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Event)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
    [AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    /// <summary>
    /// These constructors drop their arguments, while Unity's RangeAttribute, TooltipAttribute and
    /// HeaderAttribute keep them in readonly fields.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
    }
}
