// Stand-in for the Unity engine: SceneManager. No scene content ships, so loading a scene unloads
// the current one (every root object not kept by DontDestroyOnLoad, at the end of the frame) and
// adds nothing.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject go in GameObject.registry.ToArray())
            {
                if (!go.destroyed && go.transform.parent == null && !go.dontDestroyOnLoad) Object.Destroy(go);
            }
            Debug.Log("LoadScene " + sceneName);
        }
    }
}
