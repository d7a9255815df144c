// Stand-in for the Unity engine: SpriteAtlas and SpriteAtlasManager. No art ships: an atlas holds
// the sprites named when the host or a test makes it, each a blank placeholder, the same one for
// the same name, and gives null for any other name.
using System;
using System.Collections.Generic;

namespace UnityEngine.U2D
{
    public partial class SpriteAtlas : Object
    {
        private readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

        public SpriteAtlas(params string[] names) { foreach (string n in names) sprites[n] = new Sprite { name = n }; }

        public Sprite GetSprite(string name)
        {
            sprites.TryGetValue(name, out Sprite sprite);
            return sprite;
        }
    }

    public static partial class SpriteAtlasManager
    {
        // Raised by the engine for an atlas that sprites use and that nothing has bound yet.
        public static event Action<string, Action<SpriteAtlas>> atlasRequested;

        static SpriteAtlasManager() { FrameDriver.Resetting += () => atlasRequested = null; }

        // What the engine does when a sprite uses an unbound atlas: set off by the host or a test.
        public static void RequestAtlas(string tag, Action<SpriteAtlas> action) { atlasRequested?.Invoke(tag, action); }
    }
}
