/*
 * Exposes the static DG.Tweening.DOTweenTools helpers to Lua through SLua. Each _s function reads
 * its arguments from the Lua stack by position, starting at 1, and calls the matching static
 * method. It then returns to Lua a leading true, followed by the method's result when the method
 * has one. Overloaded helpers choose a branch by argument count or by matchType, and a call that
 * fits no branch returns false plus a message instead of raising. Any exception goes to error, and
 * reg must run against a Lua state before Lua can reach any of these functions.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// Inherits the stack helpers used throughout (checkType, checkEnum, matchType, pushValue, error,
/// addMember) from LuaObject, so every wrapper here is static and holds no state of its own.
/// </summary>
public class Lua_DG_Tweening_DOTweenTools : LuaObject {
    /// <summary>
    /// The attribute marks the method as a LuaCSFunction callback that the native Lua library
    /// invokes with the state pointer l. The int it returns is how many values it pushed for Lua to
    /// receive.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int BindDOTweenEvent_s(IntPtr l) {
        try {
            // count is the number of arguments Lua passed. Each matchType call below compares the
            // argument types from stack index 1 against the listed types.
            int count = LuaDLL.lua_gettop(l);
            // The DOTweenAnimation overload is tried before the Tweener one, so the first branch
            // whose types match is the one that runs.
            if (matchType(l, count, 1, typeof(int), typeof(DG.Tweening.DOTweenAnimation), typeof(DG.Tweening.DOTweenTools.DOTweenCallbck), typeof(UnityEngine.GameObject), typeof(int), typeof(string))) {
                int a1;
                checkType(l, 1, out a1);
                DG.Tweening.DOTweenAnimation a2;
                checkType<DG.Tweening.DOTweenAnimation>(l, 2, out a2);
                DG.Tweening.DOTweenTools.DOTweenCallbck a3;
                // Slot 3 is a Lua function, turned into a DOTweenCallbck delegate by LuaDelegation
                // so the C# side can call back into Lua.
                LuaDelegation.checkDelegate(l, 3, out a3);
                UnityEngine.GameObject a4;
                checkType<UnityEngine.GameObject>(l, 4, out a4);
                int a5;
                checkType(l, 5, out a5);
                string a6;
                checkType(l, 6, out a6);
                // The argument order is int, animation, callback, GameObject, int, string, which
                // is the same order Lua must supply them on the stack.
                DG.Tweening.DOTweenTools.BindDOTweenEvent(a1,a2,a3,a4,a5,a6);
                // BindDOTweenEvent returns nothing, so the success flag is the only value pushed
                // and the function returns 1.
                pushValue(l, true);
                return 1;
            }
            else if (matchType(l, count, 1, typeof(int), typeof(DG.Tweening.Tweener), typeof(DG.Tweening.DOTweenTools.DOTweenCallbck), typeof(UnityEngine.GameObject), typeof(int), typeof(string))) {
                // Reached only when slot 2 is not accepted as a DOTweenAnimation but is accepted
                // as a Tweener. Apart from that slot, this branch reads the same six slots.
                int a1;
                checkType(l, 1, out a1);
                DG.Tweening.Tweener a2;
                checkType<DG.Tweening.Tweener>(l, 2, out a2);
                DG.Tweening.DOTweenTools.DOTweenCallbck a3;
                LuaDelegation.checkDelegate(l, 3, out a3);
                UnityEngine.GameObject a4;
                checkType<UnityEngine.GameObject>(l, 4, out a4);
                int a5;
                checkType(l, 5, out a5);
                string a6;
                checkType(l, 6, out a6);
                DG.Tweening.DOTweenTools.BindDOTweenEvent(a1,a2,a3,a4,a5,a6);
                pushValue(l, true);
                return 1;
            }
            // Neither overload matched, for example when only five arguments are passed. Lua
            // receives false and this message as two results rather than an error, so callers must
            // test the first result.
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            // Exceptions thrown while reading arguments or inside the called method end up here.
            // error's return value becomes the count of values Lua receives.
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int KillTweens_s(IntPtr l) {
        try {
            DG.Tweening.Tween a1;
            // Takes the base Tween type, so both Tweeners and Sequences pushed from Lua are
            // accepted here.
            checkType<DG.Tweening.Tween>(l, 1, out a1);
            DG.Tweening.DOTweenTools.KillTweens(a1);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetComponents_s(IntPtr l) {
        try {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            string a2;
            checkType(l, 2, out a2);
            // Slot 1 is the GameObject and slot 2 a string, both passed straight through to
            // GetComponents.
            var ret = DG.Tweening.DOTweenTools.GetComponents(a1,a2);
            pushValue(l, true);
            // The result is pushed after the success flag, so a Lua call such as GetComponents(go,
            // name) yields two values: true, then the returned object.
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int FindDOTweenComponents_s(IntPtr l) {
        try {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            var ret = DG.Tweening.DOTweenTools.FindDOTweenComponents(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SequenceAppend_s(IntPtr l) {
        try {
            DG.Tweening.Sequence a1;
            // Every Sequence helper below takes the sequence in slot 1 and pushes the helper's
            // return value as the second result.
            checkType<DG.Tweening.Sequence>(l, 1, out a1);
            DG.Tweening.Tween a2;
            checkType<DG.Tweening.Tween>(l, 2, out a2);
            // The sequence returned by SequenceAppend is handed back to Lua, so the Lua side can
            // keep using it for further calls.
            var ret = DG.Tweening.DOTweenTools.SequenceAppend(a1,a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SequenceAppendCallback_s(IntPtr l) {
        try {
            DG.Tweening.Sequence a1;
            checkType<DG.Tweening.Sequence>(l, 1, out a1);
            DG.Tweening.TweenCallback a2;
            // Slot 2 must be a Lua function, which is converted to a TweenCallback before being
            // appended.
            LuaDelegation.checkDelegate(l, 2, out a2);
            var ret = DG.Tweening.DOTweenTools.SequenceAppendCallback(a1,a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SequenceAppendInterval_s(IntPtr l) {
        try {
            DG.Tweening.Sequence a1;
            checkType<DG.Tweening.Sequence>(l, 1, out a1);
            float a2;
            // The interval length is read as a float from slot 2, so a Lua number such as 0.5
            // arrives as 0.5f.
            checkType(l, 2, out a2);
            var ret = DG.Tweening.DOTweenTools.SequenceAppendInterval(a1,a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SequenceInsert_s(IntPtr l) {
        try {
            DG.Tweening.Sequence a1;
            checkType<DG.Tweening.Sequence>(l, 1, out a1);
            float a2;
            // Insert places the float position in slot 2 and the tween in slot 3, which differs
            // from Append and Join, where the tween sits in slot 2.
            checkType(l, 2, out a2);
            DG.Tweening.Tween a3;
            checkType<DG.Tweening.Tween>(l, 3, out a3);
            var ret = DG.Tweening.DOTweenTools.SequenceInsert(a1,a2,a3);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SequenceInsertCallback_s(IntPtr l) {
        try {
            DG.Tweening.Sequence a1;
            checkType<DG.Tweening.Sequence>(l, 1, out a1);
            float a2;
            checkType(l, 2, out a2);
            DG.Tweening.TweenCallback a3;
            // The callback is in slot 3, after the float position in slot 2, mirroring
            // SequenceInsert_s.
            LuaDelegation.checkDelegate(l, 3, out a3);
            var ret = DG.Tweening.DOTweenTools.SequenceInsertCallback(a1,a2,a3);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SequenceJoin_s(IntPtr l) {
        try {
            DG.Tweening.Sequence a1;
            checkType<DG.Tweening.Sequence>(l, 1, out a1);
            DG.Tweening.Tween a2;
            checkType<DG.Tweening.Tween>(l, 2, out a2);
            // Join takes the same slots as SequenceAppend_s, with the sequence in slot 1 and the
            // tween in slot 2.
            var ret = DG.Tweening.DOTweenTools.SequenceJoin(a1,a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SequencePrepend_s(IntPtr l) {
        try {
            DG.Tweening.Sequence a1;
            checkType<DG.Tweening.Sequence>(l, 1, out a1);
            DG.Tweening.Tween a2;
            checkType<DG.Tweening.Tween>(l, 2, out a2);
            var ret = DG.Tweening.DOTweenTools.SequencePrepend(a1,a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SequencePrependCallback_s(IntPtr l) {
        try {
            DG.Tweening.Sequence a1;
            checkType<DG.Tweening.Sequence>(l, 1, out a1);
            DG.Tweening.TweenCallback a2;
            LuaDelegation.checkDelegate(l, 2, out a2);
            // The callback from slot 2 is converted by LuaDelegation, just as in
            // SequenceAppendCallback_s.
            var ret = DG.Tweening.DOTweenTools.SequencePrependCallback(a1,a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SequencePrependInterval_s(IntPtr l) {
        try {
            DG.Tweening.Sequence a1;
            checkType<DG.Tweening.Sequence>(l, 1, out a1);
            float a2;
            checkType(l, 2, out a2);
            var ret = DG.Tweening.DOTweenTools.SequencePrependInterval(a1,a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetSequenceAutoKill_s(IntPtr l) {
        try {
            DG.Tweening.Sequence a1;
            checkType<DG.Tweening.Sequence>(l, 1, out a1);
            bool a2;
            // The bool in slot 2 is required here. Unlike SetAutoKill_s, this wrapper has no
            // one-argument form.
            checkType(l, 2, out a2);
            DG.Tweening.DOTweenTools.SetSequenceAutoKill(a1,a2);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int KillSequence_s(IntPtr l) {
        try {
            DG.Tweening.Sequence a1;
            checkType<DG.Tweening.Sequence>(l, 1, out a1);
            // KillSequence returns nothing, so only the success flag goes back to Lua.
            DG.Tweening.DOTweenTools.KillSequence(a1);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Play_s(IntPtr l) {
        try {
            DG.Tweening.Tween a1;
            checkType<DG.Tweening.Tween>(l, 1, out a1);
            // Play and Pause accept any Tween from slot 1, which is the same base type that
            // KillTweens_s uses.
            DG.Tweening.DOTweenTools.Play(a1);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Pause_s(IntPtr l) {
        try {
            DG.Tweening.Tween a1;
            checkType<DG.Tweening.Tween>(l, 1, out a1);
            DG.Tweening.DOTweenTools.Pause(a1);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetAutoKill_s(IntPtr l) {
        try {
            // The overload is chosen by count alone. SetAutoKill(t) has count 1 and calls the
            // one-argument form, SetAutoKill(t, false) has count 2 and passes the bool, and three
            // or more arguments fall through to the false-plus-message result.
            int count = LuaDLL.lua_gettop(l);
            if (count == 1) {
                DG.Tweening.Tweener a1;
                // The setter wrappers from here on read slot 1 as a Tweener rather than the wider
                // Tween type that Play and Pause accept.
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                DG.Tweening.DOTweenTools.SetAutoKill(a1);
                pushValue(l, true);
                return 1;
            }
            else if (count == 2) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                bool a2;
                checkType(l, 2, out a2);
                DG.Tweening.DOTweenTools.SetAutoKill(a1,a2);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetDelay_s(IntPtr l) {
        try {
            DG.Tweening.Tweener a1;
            checkType<DG.Tweening.Tweener>(l, 1, out a1);
            float a2;
            checkType(l, 2, out a2);
            // The float delay is read from slot 2. Only two arguments are read, and any extra ones
            // are ignored.
            DG.Tweening.DOTweenTools.SetDelay(a1,a2);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetEase_s(IntPtr l) {
        try {
            // The branches are tried in order: delegate, AnimationCurve, string, then count 3 and
            // count 4. For SetEase(t, "OutBack", 1.5), none of the two-type checks match, so the
            // count == 3 branch passes the string and 1.5f.
            int count = LuaDLL.lua_gettop(l);
            if (matchType(l, count, 1, typeof(DG.Tweening.Tweener), typeof(DG.Tweening.EaseFunction))) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                DG.Tweening.EaseFunction a2;
                // A Lua function in slot 2 becomes an EaseFunction delegate, which is the same
                // conversion used for callbacks.
                LuaDelegation.checkDelegate(l, 2, out a2);
                DG.Tweening.DOTweenTools.SetEase(a1,a2);
                pushValue(l, true);
                return 1;
            }
            else if (matchType(l, count, 1, typeof(DG.Tweening.Tweener), typeof(UnityEngine.AnimationCurve))) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                UnityEngine.AnimationCurve a2;
                checkType<UnityEngine.AnimationCurve>(l, 2, out a2);
                DG.Tweening.DOTweenTools.SetEase(a1,a2);
                pushValue(l, true);
                return 1;
            }
            else if (matchType(l, count, 1, typeof(DG.Tweening.Tweener), typeof(string))) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                string a2;
                checkType(l, 2, out a2);
                DG.Tweening.DOTweenTools.SetEase(a1,a2);
                pushValue(l, true);
                return 1;
            }
            else if (count == 3) {
                // The three- and four-argument forms are chosen by count only. Slots 2 to 4 are
                // checked only by the checkType calls below, which can throw into the catch.
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                string a2;
                checkType(l, 2, out a2);
                float a3;
                checkType(l, 3, out a3);
                DG.Tweening.DOTweenTools.SetEase(a1,a2,a3);
                pushValue(l, true);
                return 1;
            }
            else if (count == 4) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                string a2;
                checkType(l, 2, out a2);
                float a3;
                checkType(l, 3, out a3);
                float a4;
                checkType(l, 4, out a4);
                // The four-argument form forwards two floats, read from slots 3 and 4 in that
                // order.
                DG.Tweening.DOTweenTools.SetEase(a1,a2,a3,a4);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetId_s(IntPtr l) {
        try {
            int count = LuaDLL.lua_gettop(l);
            // The object branch is tested first, so the string and int branches are used only when
            // this matchType does not accept slot 2.
            if (matchType(l, count, 1, typeof(DG.Tweening.Tweener), typeof(object))) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                object a2;
                checkType<object>(l, 2, out a2);
                DG.Tweening.DOTweenTools.SetId(a1,a2);
                pushValue(l, true);
                return 1;
            }
            else if (matchType(l, count, 1, typeof(DG.Tweening.Tweener), typeof(string))) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                string a2;
                checkType(l, 2, out a2);
                DG.Tweening.DOTweenTools.SetId(a1,a2);
                pushValue(l, true);
                return 1;
            }
            else if (matchType(l, count, 1, typeof(DG.Tweening.Tweener), typeof(int))) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                int a2;
                checkType(l, 2, out a2);
                DG.Tweening.DOTweenTools.SetId(a1,a2);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetLoops_s(IntPtr l) {
        try {
            int count = LuaDLL.lua_gettop(l);
            // SetLoops(t, 3) has count 2 and calls the two-argument form, while SetLoops(t, 3,
            // loopType) has count 3 and also reads the loop type.
            if (count == 2) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                int a2;
                checkType(l, 2, out a2);
                DG.Tweening.DOTweenTools.SetLoops(a1,a2);
                pushValue(l, true);
                return 1;
            }
            else if (count == 3) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                int a2;
                checkType(l, 2, out a2);
                DG.Tweening.LoopType a3;
                // checkEnum reads the loop type as a number from slot 3. Lua gets those numbers
                // from the table that Lua_DG_Tweening_LoopType registers.
                checkEnum(l, 3, out a3);
                DG.Tweening.DOTweenTools.SetLoops(a1,a2,a3);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetRecyclable_s(IntPtr l) {
        try {
            int count = LuaDLL.lua_gettop(l);
            // SetRecyclable, SetRelative and SetSpeedBased share this pattern: one argument calls
            // the parameterless form and two arguments pass the bool from slot 2.
            if (count == 1) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                DG.Tweening.DOTweenTools.SetRecyclable(a1);
                pushValue(l, true);
                return 1;
            }
            else if (count == 2) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                bool a2;
                checkType(l, 2, out a2);
                DG.Tweening.DOTweenTools.SetRecyclable(a1,a2);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetRelative_s(IntPtr l) {
        try {
            int count = LuaDLL.lua_gettop(l);
            // Same count-based choice as SetRecyclable_s: count 1 or 2 is valid, and anything else
            // returns false plus the message.
            if (count == 1) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                DG.Tweening.DOTweenTools.SetRelative(a1);
                pushValue(l, true);
                return 1;
            }
            else if (count == 2) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                bool a2;
                checkType(l, 2, out a2);
                DG.Tweening.DOTweenTools.SetRelative(a1,a2);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetSpeedBased_s(IntPtr l) {
        try {
            int count = LuaDLL.lua_gettop(l);
            // Same count-based choice again. SetSpeedBased(t) and SetSpeedBased(t, b) are the only
            // accepted shapes.
            if (count == 1) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                DG.Tweening.DOTweenTools.SetSpeedBased(a1);
                pushValue(l, true);
                return 1;
            }
            else if (count == 2) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                bool a2;
                checkType(l, 2, out a2);
                DG.Tweening.DOTweenTools.SetSpeedBased(a1,a2);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetTarget_s(IntPtr l) {
        try {
            DG.Tweening.Tweener a1;
            checkType<DG.Tweening.Tweener>(l, 1, out a1);
            object a2;
            // Slot 2 is read as object, so the target is not restricted to a particular type
            // before it is passed to SetTarget.
            checkType<object>(l, 2, out a2);
            DG.Tweening.DOTweenTools.SetTarget(a1,a2);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetUpdate_s(IntPtr l) {
        try {
            int count = LuaDLL.lua_gettop(l);
            // The bool form is tried first, then the UpdateType form, and finally the
            // three-argument form, which is chosen by count alone.
            if (matchType(l, count, 1, typeof(DG.Tweening.Tweener), typeof(bool))) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                bool a2;
                checkType(l, 2, out a2);
                DG.Tweening.DOTweenTools.SetUpdate(a1,a2);
                pushValue(l, true);
                return 1;
            }
            else if (matchType(l, count, 1, typeof(DG.Tweening.Tweener), typeof(DG.Tweening.UpdateType))) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                DG.Tweening.UpdateType a2;
                // The UpdateType is read as an enum from slot 2 by checkEnum.
                checkEnum(l, 2, out a2);
                DG.Tweening.DOTweenTools.SetUpdate(a1,a2);
                pushValue(l, true);
                return 1;
            }
            else if (count == 3) {
                DG.Tweening.Tweener a1;
                checkType<DG.Tweening.Tweener>(l, 1, out a1);
                DG.Tweening.UpdateType a2;
                // In the three-argument form, slot 2 is again the UpdateType and slot 3 a bool.
                checkEnum(l, 2, out a2);
                bool a3;
                checkType(l, 3, out a3);
                DG.Tweening.DOTweenTools.SetUpdate(a1,a2,a3);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Builds the Lua-side DG.Tweening.DOTweenTools table. getTypeTable opens it, each addMember
    /// attaches one wrapper, and createTypeMetatable closes it. That is why createTypeMetatable
    /// must come last.
    /// </summary>
    static public void reg(IntPtr l) {
        getTypeTable(l,"DG.Tweening.DOTweenTools");
        addMember(l, BindDOTweenEvent_s);
        addMember(l, KillTweens_s);
        addMember(l, GetComponents_s);
        addMember(l, FindDOTweenComponents_s);
        addMember(l, SequenceAppend_s);
        addMember(l, SequenceAppendCallback_s);
        addMember(l, SequenceAppendInterval_s);
        addMember(l, SequenceInsert_s);
        addMember(l, SequenceInsertCallback_s);
        addMember(l, SequenceJoin_s);
        addMember(l, SequencePrepend_s);
        addMember(l, SequencePrependCallback_s);
        addMember(l, SequencePrependInterval_s);
        addMember(l, SetSequenceAutoKill_s);
        addMember(l, KillSequence_s);
        addMember(l, Play_s);
        addMember(l, Pause_s);
        addMember(l, SetAutoKill_s);
        addMember(l, SetDelay_s);
        addMember(l, SetEase_s);
        addMember(l, SetId_s);
        addMember(l, SetLoops_s);
        addMember(l, SetRecyclable_s);
        addMember(l, SetRelative_s);
        addMember(l, SetSpeedBased_s);
        addMember(l, SetTarget_s);
        addMember(l, SetUpdate_s);
        // Called with null and the DOTweenTools type after every member has been added, so all
        // wrappers above are in the table when it is finalized.
        createTypeMetatable(l,null, typeof(DG.Tweening.DOTweenTools));
    }
}
