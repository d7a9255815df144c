// Stand-in for the SLua runtime: LuaObject, the base of every generated Lua_* binding (type tables,
// reading arguments from and pushing results to the Lua stack), and LuaDelegation.
// C# objects travel as userdata; Vector2/3/4, Quaternion, Color and Rect as plain Lua tables
// ({x=,y=,z=,w=}, {r=,g=,b=,a=}, {x=,y=,width=,height=}); enums as integers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using KeraLua;
using LuaInterface;
using UnityEngine;

namespace SLua
{
    public class LuaObject
    {
        public static string typeKey(Type t) { return t.FullName ?? t.Name; }

        static Lua lua(IntPtr l, out LuaState s)
        {
            s = LuaState.get(l);
            return LuaState.lua(l);
        }

        // ---- type tables ----

        public static void getTypeTable(IntPtr l, string name)
        {
            LuaState s;
            var t = lua(l, out s);
            t.PushString(name);
            s.callRt(t, "newclass", 1, 1);
        }

        public static void getEnumTable(IntPtr l, string name)
        {
            LuaState s;
            var t = lua(l, out s);
            t.PushString(name);
            s.callRt(t, "newenum", 1, 1);
        }

        static void pushFunction(Lua t, LuaState s, LuaCSFunction f)
        {
            if (f == null) { t.PushNil(); return; }
            t.PushCFunction(s.Keep((IntPtr x) => { try { return f(x); } catch (Exception e) { return error(x, e); } }));
            s.callRt(t, "wrap", 1, 1);
        }

        static void addTo(Lua t, LuaState s, string field, string name, LuaCSFunction f)
        {
            if (f == null) return;
            t.GetField(-1, field);
            pushFunction(t, s, f);
            t.SetField(-2, name);
            t.Pop(1);
        }

        /// <summary>A method: its Lua name is the C# name; a trailing "_s" marks a static one.</summary>
        public static void addMember(IntPtr l, LuaCSFunction f)
        {
            LuaState s;
            var t = lua(l, out s);
            string name = f.Method.Name;
            bool isStatic = name.EndsWith("_s");
            addTo(t, s, isStatic ? "__static" : "__inst", isStatic ? name.Substring(0, name.Length - 2) : name, f);
        }

        /// <summary>A property with an optional getter and setter.</summary>
        public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
        {
            LuaState s;
            var t = lua(l, out s);
            addTo(t, s, instance ? "__get" : "__sget", name, get);
            addTo(t, s, instance ? "__set" : "__sset", name, set);
        }

        /// <summary>An enum value in the table opened by getEnumTable.</summary>
        public static void addMember(IntPtr l, int v, string name)
        {
            var t = LuaState.lua(l);
            t.PushInteger(v);
            t.SetField(-2, name);
        }

        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
        {
            createTypeMetatable(l, con, self, null);
        }

        /// <summary>Closes the table opened by getTypeTable: self's members, then parent's chain.</summary>
        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
        {
            LuaState s;
            var t = lua(l, out s);
            t.PushCopy(-1);
            t.PushString(typeKey(self));
            pushFunction(t, s, con);
            t.NewTable();
            int i = 1;
            for (Type b = parent ?? self.BaseType; b != null; b = b.BaseType)
            {
                t.PushString(typeKey(b));
                t.RawSetInteger(-2, i++);
            }
            s.callRt(t, "finish", 4, 0);
            t.Pop(1);
            s.metaKeys.Clear();
        }

        // ---- results ----

        public static int error(IntPtr l, Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            var t = LuaState.lua(l);
            t.PushBoolean(false);
            t.PushString(e.Message);
            return 2;
        }

        public static void pushEnum(IntPtr l, int e) { LuaState.lua(l).PushInteger(e); }
        public static void pushValue(IntPtr l, bool v) { LuaState.lua(l).PushBoolean(v); }
        public static void pushValue(IntPtr l, int v) { LuaState.lua(l).PushInteger(v); }
        public static void pushValue(IntPtr l, float v) { LuaState.lua(l).PushNumber(v); }
        public static void pushValue(IntPtr l, double v) { LuaState.lua(l).PushNumber(v); }
        public static void pushValue(IntPtr l, string v) { pushValue(l, (object)v); }
        public static void pushValue(IntPtr l, Vector2 v) { pushValue(l, (object)v); }
        public static void pushValue(IntPtr l, Vector3 v) { pushValue(l, (object)v); }
        public static void pushValue(IntPtr l, Quaternion v) { pushValue(l, (object)v); }
        public static void pushValue(IntPtr l, Color v) { pushValue(l, (object)v); }
        public static void pushValue(IntPtr l, Rect v) { pushValue(l, (object)v); }
        public static void pushValue(IntPtr l, UnityEngine.Object v) { pushValue(l, (object)v); }

        public static void pushValue(IntPtr l, object v)
        {
            LuaState s;
            var t = lua(l, out s);
            pushVar(t, s, v);
        }

        static void fields(Lua t, string[] names, params float[] values)
        {
            t.CreateTable(0, names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                t.PushNumber(values[i]);
                t.SetField(-2, names[i]);
            }
        }

        static readonly string[] XY = { "x", "y" }, XYZ = { "x", "y", "z" }, XYZW = { "x", "y", "z", "w" },
            RGBA = { "r", "g", "b", "a" }, RECT = { "x", "y", "width", "height" };

        internal static void pushVar(Lua t, LuaState s, object o)
        {
            switch (o)
            {
                case null: t.PushNil(); break;
                case bool b: t.PushBoolean(b); break;
                case string str: t.PushString(str); break;
                case Enum e: t.PushInteger(Convert.ToInt64(e)); break;
                case int or long or short or byte or uint or sbyte or ushort: t.PushInteger(Convert.ToInt64(o)); break;
                case float or double: t.PushNumber(Convert.ToDouble(o)); break;
                case Vector2 v: fields(t, XY, v.x, v.y); break;
                case Vector3 v: fields(t, XYZ, v.x, v.y, v.z); break;
                case Vector4 v: fields(t, XYZW, v.x, v.y, v.z, v.w); break;
                case Quaternion q: fields(t, XYZW, q.x, q.y, q.z, q.w); break;
                case Color c: fields(t, RGBA, c.r, c.g, c.b, c.a); break;
                case Rect r: fields(t, RECT, r.x, r.y, r.width, r.height); break;
                case LuaVar lv: lv.pushTo(t); break;
                case UnityEngine.Object uo when !uo: t.PushNil(); break;
                default: s.pushObject(t, o); break;
            }
        }

        // ---- arguments ----

        public static object checkSelf(IntPtr l)
        {
            LuaState s;
            var t = lua(l, out s);
            object o = s.userObject(t, 1);
            if (o == null) throw new LuaException("expect self (a C# object) at arg 1, got " + t.TypeName(t.Type(1)));
            return o;
        }

        public static bool checkType<T>(IntPtr l, int p, out T v)
        {
            LuaState s;
            var t = lua(l, out s);
            v = (T)checkVar(t, s, p, typeof(T));
            return true;
        }


        public static bool checkValueType<T>(IntPtr l, int p, out T v) where T : struct { return checkType(l, p, out v); }
        public static bool checkEnum<T>(IntPtr l, int p, out T v) where T : struct { return checkType(l, p, out v); }
        public static bool checkArray<T>(IntPtr l, int p, out T[] v) { return checkType(l, p, out v); }
        public static bool checkNullable<T>(IntPtr l, int p, out Nullable<T> v) where T : struct { return checkType(l, p, out v); }

        /// <summary>True when the arguments from..total can be read as the given types.</summary>
        public static bool matchType(IntPtr l, int total, int from, params Type[] types)
        {
            if (total - from + 1 != types.Length) return false;
            LuaState s;
            var t = lua(l, out s);
            for (int i = 0; i < types.Length; i++)
                if (!canConvert(t, s, from + i, types[i])) return false;
            return true;
        }

        static bool isTableType(Type type)
        {
            return type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Vector4) || type == typeof(Quaternion)
                || type == typeof(Color) || type == typeof(Rect) || type.IsArray || type == typeof(LuaTable)
                || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>));
        }

        static bool isNumber(Type type)
        {
            return type.IsEnum || (type.IsPrimitive && type != typeof(bool) && type != typeof(char)) || type == typeof(decimal);
        }

        static bool canConvert(Lua t, LuaState s, int p, Type type)
        {
            if (type == typeof(object)) return true;
            Type under = Nullable.GetUnderlyingType(type);
            switch (t.Type(p))
            {
                case LuaType.Nil:
                case LuaType.None: return !type.IsValueType || under != null;
                case LuaType.Number: return isNumber(under ?? type);
                case LuaType.Boolean: return (under ?? type) == typeof(bool);
                case LuaType.String: return type == typeof(string);
                case LuaType.Function: return typeof(Delegate).IsAssignableFrom(type) || type == typeof(LuaFunction);
                case LuaType.Table: return isTableType(under ?? type);
                case LuaType.UserData: return type.IsInstanceOfType(s.userObject(t, p));
                default: return false;
            }
        }

        static float num(Lua t, int p, string k, float def)
        {
            t.GetField(p, k);
            float v = t.Type(-1) == LuaType.Number ? (float)t.ToNumber(-1) : def;
            t.Pop(1);
            return v;
        }

        internal static object checkVar(Lua t, LuaState s, int p, Type type)
        {
            p = t.AbsIndex(p);
            LuaType lt = t.Type(p);
            if (type == typeof(object)) return s.toObject(t, p);
            Type under = Nullable.GetUnderlyingType(type);
            if (lt == LuaType.Nil || lt == LuaType.None)
            {
                if (type.IsValueType && under == null) throw new LuaException(string.Format("expect {0} at arg {1}, got nil", type.Name, p));
                return null;
            }
            type = under ?? type;
            switch (lt)
            {
                case LuaType.Number:
                    if (type.IsEnum) return Enum.ToObject(type, t.IsInteger(p) ? t.ToInteger(p) : (long)t.ToNumber(p));
                    if (isNumber(type)) return Convert.ChangeType(t.IsInteger(p) ? (object)t.ToInteger(p) : t.ToNumber(p), type);
                    break;
                case LuaType.Boolean:
                    if (type == typeof(bool)) return t.ToBoolean(p);
                    break;
                case LuaType.String:
                    if (type == typeof(string)) return t.ToString(p, false);
                    break;
                case LuaType.Function:
                    if (type == typeof(LuaFunction)) return s.getFunction(t, p);
                    if (typeof(Delegate).IsAssignableFrom(type)) return s.getDelegate(s.getFunction(t, p), type);
                    break;
                case LuaType.Table:
                    if (type == typeof(Vector2)) return new Vector2(num(t, p, "x", 0), num(t, p, "y", 0));
                    if (type == typeof(Vector3)) return new Vector3(num(t, p, "x", 0), num(t, p, "y", 0), num(t, p, "z", 0));
                    if (type == typeof(Vector4)) return new Vector4(num(t, p, "x", 0), num(t, p, "y", 0), num(t, p, "z", 0), num(t, p, "w", 0));
                    if (type == typeof(Quaternion)) return new Quaternion(num(t, p, "x", 0), num(t, p, "y", 0), num(t, p, "z", 0), num(t, p, "w", 1));
                    if (type == typeof(Color)) return new Color(num(t, p, "r", 0), num(t, p, "g", 0), num(t, p, "b", 0), num(t, p, "a", 1));
                    if (type == typeof(Rect)) return new Rect(num(t, p, "x", 0), num(t, p, "y", 0), num(t, p, "width", 0), num(t, p, "height", 0));
                    if (type == typeof(LuaTable)) return s.toObject(t, p);
                    Type elem = type.IsArray ? type.GetElementType()
                        : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
                    if (elem != null)
                    {
                        var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elem));
                        int n = (int)t.RawLen(p);
                        for (int i = 1; i <= n; i++)
                        {
                            t.RawGetInteger(p, i);
                            list.Add(checkVar(t, s, -1, elem));
                            t.Pop(1);
                        }
                        if (!type.IsArray) return list;
                        Array a = Array.CreateInstance(elem, n);
                        list.CopyTo(a, 0);
                        return a;
                    }
                    break;
                case LuaType.UserData:
                    object o = s.userObject(t, p);
                    if (type.IsInstanceOfType(o)) return o;
                    break;
            }
            throw new LuaException(string.Format("expect {0} at arg {1}, got {2}", type.Name, p, t.TypeName(lt)));
        }
    }

    public static class LuaDelegation
    {
        /// <summary>Reads a delegate: a Lua function or nil assigns (0); {"+=", f} adds (1); {"-=", f} removes (2).</summary>
        public static int checkDelegate<T>(IntPtr l, int p, out T v) where T : Delegate
        {
            var t = LuaState.lua(l);
            var s = LuaState.get(l);
            int op = 0;
            if (t.Type(p) == LuaType.Table)
            {
                t.RawGetInteger(p, 1);
                string opName = t.ToString(-1, false);
                t.Pop(1);
                op = opName == "+=" ? 1 : opName == "-=" ? 2 : throw new LuaException("expect a function or {\"+=\"|\"-=\", function} at arg " + p);
                t.RawGetInteger(p, 2);
                v = (T)LuaObject.checkVar(t, s, -1, typeof(T));
                t.Pop(1);
                return op;
            }
            v = (T)LuaObject.checkVar(t, s, p, typeof(T));
            return op;
        }
    }
}
