/*
 * Holds the scene-name constants and the base MonoBehaviour for scene roots, plus the loading
 * scene that sits between two scenes. On the loading scene, Awake asks the asset loader to clear
 * assets. Start then turns clicks on, forces a garbage collection and schedules
 * changeToTargetScene half a second later. That method passes the static TargetScene to the scene
 * manager.
 */
using UnityEngine;
using System;

namespace Scene
{
    public class SceneStructureData
    {
        /// <summary>
        /// Public and static, so a change made anywhere is seen by every reader; each entry starts
        /// at false.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, bool> s_BaseSceneStructure =
            new System.Collections.Generic.Dictionary<string, bool>()
            {
                {"Cameras", false},
                {"Lights", false},
                {"World", false},
                {"DynamicObjects", false}
            };
    }

    public class SceneName
    {
        //启动场景.
        public const string s_StartupScene = "startUpScene";
        //加载场景.
        public const string s_LoadingScene = "loadingScene";
        //主城场景.
        public const string s_MainScene = "mainScene";
        //降龙秘境.
        public const string s_TongQueLou = "TongQueLou";
        //九鎏宫
        public const string s_JiuGuang = "JiuGuang";
    }

    /// <summary>
    /// 场景基类：场景根对象上的 MonoBehaviour
    /// </summary>
    public class BaseScene : MonoBehaviour
    {
        /// <summary>
        /// Whether the scene takes clicks: a scene turns it off while it loads, and Start turns it on.
        /// </summary>
        public bool bCanClick = true;

        public virtual void Start()
        {
            bCanClick = true;
        }

        public virtual void Update()
        {
        }
    }
}

namespace Scene
{
    public class LoadingScene : BaseScene
    {
        /// <summary>
        /// Static, so whatever sets it before the loading scene starts decides the next scene;
        /// nothing here resets it after use, and it starts as the main scene.
        /// </summary>
        public static string TargetScene = SceneName.s_MainScene;


         public static ELoadingType _eType;


        public void changeToTargetScene()
        {
            // A null or empty target leaves the game on the loading scene, since no other step
            // here moves on.
            if (!string.IsNullOrEmpty(TargetScene))
            {
                Utils.Singleton<GameSceneManager>.getInstance().ChangeToSceneImpl(TargetScene);
            }
            
        }

        void Awake()
        {
            assetloader.AssetSingleton<assetloader.AssetLoaderMgr>.getInstance().regularlyClearAssets();
        }
        /// <summary>
        /// Start后第一帧执行
        /// </summary>
        public override void Start()
        {
            base.Start();
            System.GC.Collect();
            // Invoke finds the method by this string, so renaming changeToTargetScene without
            // updating it stops the scene switch.
            Invoke("changeToTargetScene", 0.5f);
        }

        /// <summary>
        /// Update每帧执行
        /// </summary>
        public override void Update()
        {
            base.Update();
        }
    }
}
