using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace assetloader
{
    /// <summary>
    /// One asset load: queued in TaskManager, run once, then its callbacks are called. refCount
    /// counts the users of the loaded asset.
    /// </summary>
    public class TaskBase
    {
        // The asset type that a bundle file's extension names.
        private static readonly Dictionary<string, Type> _assetTypes = new Dictionary<string, Type>
        {
            { ".ogg", typeof(AudioClip) }, { ".mp3", typeof(AudioClip) }, { ".wav", typeof(AudioClip) },
            { ".spriteatlas", typeof(UnityEngine.U2D.SpriteAtlas) },
        };

        public readonly string path;
        public UnityEngine.Object asset;
        public bool isDone;
        public int refCount;
        internal asset.LoadCallback callbacks;

        public TaskBase(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The asset is the one in Resources at the path without its extension, of the type that
        /// the extension names, or null when there is none.
        /// </summary>
        public virtual void Run()
        {
            Type type;
            if (!_assetTypes.TryGetValue(Path.GetExtension(path).ToLowerInvariant(), out type))
            {
                type = typeof(UnityEngine.Object);
            }
            string name = Path.ChangeExtension(path, null);
            asset = Resources.Load(name, type);
            isDone = true;
            asset.LoadCallback done = callbacks;
            callbacks = null;
            if (done != null)
            {
                done(false, this);
            }
        }
    }
}
