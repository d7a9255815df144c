/*
 * Publishes the four DG.Tweening.RotateMode members to Lua as named integers, then pops the enum
 * table that getEnumTable left on the stack, so the stack ends balanced.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_DG_Tweening_RotateMode : LuaObject {
    static public void reg(IntPtr l) {
        getEnumTable(l,"DG.Tweening.RotateMode");
        addMember(l,(int)DG.Tweening.RotateMode.Fast,"Fast");
        addMember(l,(int)DG.Tweening.RotateMode.FastBeyond360,"FastBeyond360");
        addMember(l,(int)DG.Tweening.RotateMode.WorldAxisAdd,"WorldAxisAdd");
        addMember(l,(int)DG.Tweening.RotateMode.LocalAxisAdd,"LocalAxisAdd");
        LuaDLL.lua_pop(l, 1);
    }
}
