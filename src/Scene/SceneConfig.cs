/*
 * Declares a scene's configuration record, the base component categories numbered 0 to 4, and the
 * loading-screen types. Only one loading type, login to main scene, is defined.
 */
using System;
using Scene;
using UnityEngine;

namespace Scene
{
    public struct SceneConfig
    {
        public string sceneName;    //场景名称
        public int nType;  //场景类型，目前只有帧同步和回合制
        public int nOpenType;       //是否开启，暂时无用
        public int battleScene;     //是否具备战斗场景
        public String sHttp;        //场景Url
        public int nVersion;        //版本号
    };


    public enum eBaseCompent
    {
        Cameras = 0,
        UIRoot = 1,
        Lights = 2,
        World = 3,
        DynamicObjects = 4,
    }


    public enum ELoadingType
    {
        eLogin2Main = 0,           //登陆到主场景加载界面
    };
}
