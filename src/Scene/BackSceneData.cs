/*
 * Bundles a back scene's GameObject, its BaseScene reference and its name.
 */
using UnityEngine;

namespace Scene
{
    public struct BackSceneData
    {
        public GameObject backScene;
        public BaseScene backSceneMono;
        public string backSceneName;
    };
}
