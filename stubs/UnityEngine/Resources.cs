// Stand-in for the Unity engine: Resources. No art ships, so a load gives a blank placeholder of
// the asked type, named after the path, the same object for the same path until assets are
// unloaded or the engine is reset.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

        static Resources() { FrameDriver.Resetting += () => loaded.Clear(); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (loaded.TryGetValue((path, systemTypeInstance), out Object asset)) return asset;
            if (typeof(Component).IsAssignableFrom(systemTypeInstance) || systemTypeInstance == typeof(GameObject)) return null;
            asset = (Object)Activator.CreateInstance(systemTypeInstance, true);
            asset.name = path.Substring(path.LastIndexOf('/') + 1);
            return loaded[(path, systemTypeInstance)] = asset;
        }

        public static void UnloadUnusedAssets() { loaded.Clear(); }
    }
}
