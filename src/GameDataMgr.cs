/*
 * Static holder for the player data object, exposed to Lua through SLua's CustomLuaClass
 * attribute; InitData creates it and ClearAll drops it.
 */
using SLua;

[CustomLuaClass]
public class GameDataMgr
{
    public static QuanoRia_PlayerData PLAYER_DATA = null;
	public static object MyPlayer
	{
		get;
		internal set;
	}

    /// <summary>
    /// 创建数据
    /// </summary>
    public static void InitData()
	{
	    PLAYER_DATA = new QuanoRia_PlayerData();
	}

    /// <summary>
    /// 清除数据
    /// </summary>
    public static void ClearAll()
    {
        if (PLAYER_DATA != null)
        {
            PLAYER_DATA = null;
        }
    }

    /// <summary>
    /// 清除本局游戏数据
    /// </summary>
    public static void ClearAllData() {

		// Dereferenced without a null check, so this needs InitData first and throws after
		// ClearAll.
		PLAYER_DATA.ClearData();
	}
}
