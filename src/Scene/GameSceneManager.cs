using UnityEngine;
using UnityEngine.SceneManagement;
using Utils;

namespace Scene
{
    /// <summary>
    /// 场景管理：当前场景的名字、配置与场景脚本，切换场景
    /// </summary>
    public class GameSceneManager : Utils.Singleton<GameSceneManager>
    {
        public static GameObject sceneCameraObj;

        public BaseScene SceneMono { get; set; }
        public string curSceneName { get; private set; }
        public SceneConfig curSceneConfig;

        /// <summary>
        /// Takes the loaded scene as the current one: its root "Scene" and the scene camera.
        /// </summary>
        public void sceneLoadCompleteAndInit(string sceneName, SceneConfig config)
        {
            curSceneName = sceneName;
            curSceneConfig = config;
            GameObject root = GameObject.Find("Scene");
            if (root != null)
            {
                SceneMono = root.GetComponent<BaseScene>();
            }
            sceneCameraObj = GameObject.Find("Scene/Cameras/SceneCamera");
        }

        /// <summary>
        /// Loads the scene: the objects of the current one go, those kept across loads stay.
        /// </summary>
        public void ChangeToSceneImpl(string sceneName)
        {
            LogSys.Log("ChangeToScene " + sceneName);
            SceneMono = null;
            sceneCameraObj = null;
            curSceneName = sceneName;
            SceneManager.LoadScene(sceneName);
        }
    }
}
