// Stand-in for the Unity engine: Resources. No art ships: an asset is there once the host or a test
// adds it at its path (Add, which names it after the path); a load gives that asset when it is of
// the asked type, and null for any other path. The engine reset empties it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        static Resources() { FrameDriver.Resetting += () => assets.Clear(); }

        public static void Add(string path, Object asset) { asset.name = path.Substring(path.LastIndexOf('/') + 1); assets[path] = asset; }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            return assets.TryGetValue(path, out Object asset) && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }
}
