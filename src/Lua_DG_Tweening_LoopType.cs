/*
 * Publishes the three DG.Tweening.LoopType members to Lua as named integers, for use in calls such
 * as SetLoops, then pops the enum table.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_DG_Tweening_LoopType : LuaObject {
    static public void reg(IntPtr l) {
        getEnumTable(l,"DG.Tweening.LoopType");
        addMember(l,(int)DG.Tweening.LoopType.Restart,"Restart");
        addMember(l,(int)DG.Tweening.LoopType.Yoyo,"Yoyo");
        addMember(l,(int)DG.Tweening.LoopType.Incremental,"Incremental");
        LuaDLL.lua_pop(l, 1);
    }
}
