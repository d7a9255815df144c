/*
 * Fills the Text on this object once in Awake with a string looked up by key. The Lua table
 * LuaText is used when FromLua is set and the Lua server has loaded; otherwise GameText is used.
 * The result is passed through UtilTools.Wrap before it is shown.
 */
using UnityEngine;
using UnityEngine.UI;

using sluaAux;
using SLua;
using Utils;

/// <summary>
/// 挂载到有Text的GameObject上，在Awake时从LuaText中读取对应key赋值
/// </summary>
[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class StaticLabel : MonoBehaviour 
{
    /**
     * 在场景运行时，通过key值访问luaScript对应的表，存入相应的值
    */

    public string key;
    public bool FromLua = true;			// 表示从Lua读取还是从Csharp读取键值对（两个文件是一样的，只是显示加载的时机不同）
    private void Awake()
    {
        // An empty key logs a warning and leaves the Text as it was authored.
        if (key.Length == 0)
        {
            Utils.LogSys.LogWarning("key is empty");
            return;
        }

        string label = "";

        if (FromLua == true && Singleton<luaSvrManager>.getInstance ().IsLoaded)
        {
            LuaState luaState = Singleton<luaSvrManager>.getInstance().GetLuaState ();
            // If the Lua state is null, the label stays empty.
            if(luaState != null)
            {
                LuaTable luaText = luaState.getTable("LuaText");				// 获取一个全局的表
                // Keys missing from LuaText fall back to GameText.
                if(luaText[key] == null)
                {
                    label = GameText.GetStr(key);							
                }
                else
                {
                    label = luaText[key].ToString();  // 通过key值获取该属性并赋值
                }
            }
        }
        else
        {
            label = GameText.GetStr(key);
        }

        GetComponent<Text>().text = UtilTools.Wrap(label); ; //在脚本中添加key, 在luaScript的LuaText添加key
    }
}
