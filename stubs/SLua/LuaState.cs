// Stand-in for the SLua runtime: the Lua state, Lua values held from C# (LuaTable, LuaFunction)
// and the few raw LuaDLL calls the bindings make. The VM itself is KeraLua's Lua 5.4.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr l);
}

namespace SLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    /// <summary>One Lua VM, its C# object store and its type tables.</summary>
    public class LuaState : IDisposable
    {
        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        public static LuaState main;

        // The Lua half of the runtime: type tables with inheritance, userdata metatables, and the
        // wrapper that consumes the success flag every binding pushes before its results.
        const string Prelude = @"
local rt, free, tostr = {}, ...
local types, imeta, ud = {}, {}, setmetatable({}, {__mode = 'v'})
rt.types, rt.imeta, rt.ud = types, imeta, ud
local function check(ok, ...)
  if ok then return ... end
  error((...), 2)
end
function rt.wrap(cf) return function(...) return check(cf(...)) end end
local function find(cls, field, k)
  local v = rawget(cls, field)[k]
  if v ~= nil then return v end
  for _, b in ipairs(rawget(cls, '__bases')) do
    local p = types[b]
    if p then v = rawget(p, field)[k]; if v ~= nil then return v end end
  end
end
local function setpath(path, t)
  local g, parts = _G, {}
  for p in path:gmatch('[^%.]+') do parts[#parts + 1] = p end
  for i = 1, #parts - 1 do g[parts[i]] = rawget(g, parts[i]) or {}; g = g[parts[i]] end
  g[parts[#parts]] = t
  return t
end
function rt.newclass(path)
  return setpath(path, {__inst = {}, __get = {}, __set = {}, __static = {}, __sget = {}, __sset = {}, __bases = {}, __name = path})
end
function rt.newenum(path) return setpath(path, {}) end
function rt.finish(t, key, ctor, bases)
  t.__bases = bases
  types[key] = t
  local mt = {__name = key, __gc = free, __tostring = tostr}
  mt.__index = function(o, k)
    local f = find(t, '__inst', k)
    if f ~= nil then return f end
    local g = find(t, '__get', k)
    if g ~= nil then return g(o) end
    return find(t, '__static', k)
  end
  mt.__newindex = function(o, k, v)
    local s = find(t, '__set', k)
    if s == nil then error('no writable member ' .. tostring(k) .. ' in ' .. key, 2) end
    s(o, v)
  end
  imeta[key] = mt
  setmetatable(t, {
    __index = function(_, k)
      local g = find(t, '__sget', k)
      if g ~= nil then return g(t) end
      return find(t, '__static', k)
    end,
    __newindex = function(_, k, v)
      local s = find(t, '__sset', k)
      if s == nil then error('no writable member ' .. tostring(k) .. ' in ' .. key, 2) end
      s(t, v)
    end,
    __call = function(_, ...)
      if ctor == nil then error('no constructor for ' .. key, 2) end
      return ctor(...)
    end})
end
rt.default = {__gc = free, __tostring = tostr, __name = 'object'}
rt.fnids = setmetatable({}, {__mode = 'k'})
rt.fns = {}
return rt
";

        public readonly Lua L;
        public bool closed { get; private set; }
        internal int rtRef;
        internal readonly Dictionary<int, object> objs = new Dictionary<int, object>();
        internal readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        internal readonly Dictionary<Type, string> metaKeys = new Dictionary<Type, string>();
        internal readonly Dictionary<int, LuaFunction> functions = new Dictionary<int, LuaFunction>();
        internal readonly Dictionary<(int, Type), Delegate> delegates = new Dictionary<(int, Type), Delegate>();
        internal readonly List<Delegate> keep = new List<Delegate>();
        // Registry references of LuaTables collected by the GC, freed on the Lua side's next use.
        internal readonly System.Collections.Concurrent.ConcurrentQueue<int> deadRefs = new System.Collections.Concurrent.ConcurrentQueue<int>();
        int nextId = 1, nextFn = 1;

        // A clean engine closes every state.
        static LuaState()
        {
            UnityEngine.FrameDriver.Resetting += () => { foreach (var s in states.Values.ToArray()) s.Dispose(); };
        }

        public LuaState()
        {
            L = new Lua();
            L.Encoding = Encoding.UTF8;
            states[L.Handle] = this;
            main = this;
            L.LoadString(Prelude, "slua");
            L.PushCFunction(Keep(new KeraLua.LuaFunction(Free)));
            L.PushCFunction(Keep(new KeraLua.LuaFunction(ToStr)));
            if (L.PCall(2, 1, 0) != LuaStatus.OK) throw new LuaException(L.ToString(-1));
            rtRef = L.Ref(LuaRegistry.Index);
        }

        public IntPtr handle { get { return L.Handle; } }

        public static LuaState get(IntPtr l)
        {
            LuaState s;
            if (main != null && main.L.Handle == l) return main;
            if (states.TryGetValue(l, out s)) return s;
            if (states.TryGetValue(Lua.FromIntPtr(l).MainThread.Handle, out s)) return s;
            throw new LuaException("no LuaState for this lua_State");
        }

        internal static Lua lua(IntPtr l)
        {
            var s = get(l);
            if (s.L.Handle == l) return s.L;
            var t = Lua.FromIntPtr(l);
            t.Encoding = Encoding.UTF8;
            return t;
        }

        internal KeraLua.LuaFunction Keep(KeraLua.LuaFunction f) { keep.Add(f); return f; }

        int Free(IntPtr l)
        {
            IntPtr p = Lua.FromIntPtr(l).ToUserData(1);
            if (p == IntPtr.Zero) return 0;
            int id = Marshal.ReadInt32(p);
            object o;
            if (objs.TryGetValue(id, out o))
            {
                objs.Remove(id);
                int cur;
                if (ids.TryGetValue(o, out cur) && cur == id) ids.Remove(o);
            }
            return 0;
        }

        int ToStr(IntPtr l)
        {
            var t = lua(l);
            object o = toObject(t, 1);
            t.PushString(o == null ? "null" : o.ToString());
            return 1;
        }

        /// <summary>Pushes the runtime table's field k.</summary>
        internal void pushRt(Lua t, string k)
        {
            t.RawGetInteger(LuaRegistry.Index, rtRef);
            t.GetField(-1, k);
            t.Remove(-2);
        }

        /// <summary>Calls rt.name with nargs values on the stack below; leaves nres results.</summary>
        internal void callRt(Lua t, string name, int nargs, int nres)
        {
            pushRt(t, name);
            t.Insert(-nargs - 1);
            if (t.PCall(nargs, nres, 0) != LuaStatus.OK)
            {
                string msg = t.ToString(-1);
                t.Pop(1);
                throw new LuaException(msg);
            }
        }

        internal void pushObject(Lua t, object o)
        {
            int id;
            if (ids.TryGetValue(o, out id))
            {
                pushRt(t, "ud");
                if (t.RawGetInteger(-1, id) == LuaType.UserData) { t.Remove(-2); return; }
                t.Pop(2);
            }
            id = nextId++;
            objs[id] = o;
            ids[o] = id;
            Marshal.WriteInt32(t.NewUserData(4), id);
            pushMeta(t, o.GetType());
            t.SetMetaTable(-2);
            pushRt(t, "ud");
            t.PushCopy(-2);
            t.RawSetInteger(-2, id);
            t.Pop(1);
        }

        void pushMeta(Lua t, Type type)
        {
            string key;
            if (!metaKeys.TryGetValue(type, out key))
            {
                pushRt(t, "imeta");
                for (Type b = type; b != null && key == null; b = b.BaseType)
                {
                    if (t.GetField(-1, LuaObject.typeKey(b)) != LuaType.Nil) key = LuaObject.typeKey(b);
                    t.Pop(1);
                }
                t.Pop(1);
                metaKeys[type] = key;
            }
            if (key == null) { pushRt(t, "default"); return; }
            pushRt(t, "imeta");
            t.GetField(-1, key);
            t.Remove(-2);
        }

        /// <summary>The C# object of a userdata at idx, or null.</summary>
        internal object userObject(Lua t, int idx)
        {
            if (t.Type(idx) != LuaType.UserData) return null;
            IntPtr p = t.ToUserData(idx);
            object o;
            return p != IntPtr.Zero && objs.TryGetValue(Marshal.ReadInt32(p), out o) ? o : null;
        }

        /// <summary>A Lua value as the plainest C# value (numbers as int or double).</summary>
        internal object toObject(Lua t, int idx)
        {
            switch (t.Type(idx))
            {
                case LuaType.Boolean: return t.ToBoolean(idx);
                case LuaType.Number:
                    if (t.IsInteger(idx))
                    {
                        long v = t.ToInteger(idx);
                        return v >= int.MinValue && v <= int.MaxValue ? (object)(int)v : v;
                    }
                    return t.ToNumber(idx);
                case LuaType.String: return t.ToString(idx, false);
                case LuaType.UserData: return userObject(t, idx);
                case LuaType.Table:
                    int dead;
                    while (deadRefs.TryDequeue(out dead)) t.Unref(LuaRegistry.Index, dead);
                    t.PushCopy(idx);
                    return new LuaTable(this, t.Ref(LuaRegistry.Index));
                case LuaType.Function: return getFunction(t, idx);
                default: return null;
            }
        }

        internal LuaFunction getFunction(Lua t, int idx)
        {
            idx = t.AbsIndex(idx);
            pushRt(t, "fnids");
            t.PushCopy(idx);
            int id;
            if (t.RawGet(-2) == LuaType.Number) id = (int)t.ToInteger(-1);
            else
            {
                id = nextFn++;
                t.PushCopy(idx);
                t.PushInteger(id);
                t.RawSet(-4);
                pushRt(t, "fns");
                t.PushCopy(idx);
                t.RawSetInteger(-2, id);
                t.Pop(1);
                functions[id] = new LuaFunction(this, id);
            }
            t.Pop(2);
            return functions[id];
        }

        internal Delegate getDelegate(LuaFunction fn, Type type)
        {
            Delegate d;
            if (delegates.TryGetValue((fn.id, type), out d)) return d;
            var inv = type.GetMethod("Invoke");
            var ps = inv.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression body = Expression.Call(Expression.Constant(fn), typeof(LuaFunction).GetMethod("callAs"),
                Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))),
                Expression.Constant(inv.ReturnType));
            if (inv.ReturnType != typeof(void)) body = Expression.Convert(body, inv.ReturnType);
            d = Expression.Lambda(type, body, ps).Compile();
            delegates[(fn.id, type)] = d;
            return d;
        }

        /// <summary>Runs Lua code; returns its first result. Errors are thrown as LuaException.</summary>
        public object doString(string code, string chunkName = "chunk")
        {
            int top = L.GetTop();
            if (L.LoadString(code, chunkName) != LuaStatus.OK || L.PCall(0, 1, 0) != LuaStatus.OK)
            {
                string msg = L.ToString(-1);
                L.SetTop(top);
                throw new LuaException(msg);
            }
            object r = toObject(L, -1);
            L.SetTop(top);
            return r;
        }

        /// <summary>The value at a global path such as "LuaText" or "LoginController.StartLogin".</summary>
        public object this[string path]
        {
            get
            {
                int top = L.GetTop();
                L.PushGlobalTable();
                foreach (string part in path.Split('.'))
                {
                    if (L.Type(-1) != LuaType.Table) { L.SetTop(top); return null; }
                    L.GetField(-1, part);
                }
                object r = toObject(L, -1);
                L.SetTop(top);
                return r;
            }
        }

        public LuaTable getTable(string path) { return this[path] as LuaTable; }
        public LuaFunction getFunction(string path) { return this[path] as LuaFunction; }

        public void Dispose()
        {
            if (closed) return;
            closed = true;
            states.Remove(L.Handle);
            if (main == this) main = null;
            L.Close();
        }
    }

    /// <summary>A Lua value kept in the registry.</summary>
    public abstract class LuaVar
    {
        protected readonly LuaState state;
        protected LuaVar(LuaState s) { state = s; }
        protected abstract void push(Lua t);
        internal void pushTo(Lua t) { push(t); }
    }

    public class LuaTable : LuaVar
    {
        readonly int refId;
        internal LuaTable(LuaState s, int r) : base(s) { refId = r; }
        ~LuaTable() { if (!state.closed) state.deadRefs.Enqueue(refId); }
        protected override void push(Lua t) { t.RawGetInteger(LuaRegistry.Index, refId); }

        public object this[string key]
        {
            get
            {
                var t = state.L;
                push(t);
                t.GetField(-1, key);
                object r = state.toObject(t, -1);
                t.Pop(2);
                return r;
            }
            set
            {
                var t = state.L;
                push(t);
                LuaObject.pushVar(t, state, value);
                t.SetField(-2, key);
                t.Pop(1);
            }
        }
    }

    public class LuaFunction : LuaVar
    {
        internal readonly int id;
        internal LuaFunction(LuaState s, int i) : base(s) { id = i; }
        protected override void push(Lua t)
        {
            state.pushRt(t, "fns");
            t.RawGetInteger(-1, id);
            t.Remove(-2);
        }

        /// <summary>Calls the function; returns its first result. Errors are thrown.</summary>
        public object call(params object[] args)
        {
            if (state.closed) throw new LuaException("the Lua state is closed");
            var t = state.L;
            int top = t.GetTop();
            push(t);
            foreach (object a in args) LuaObject.pushVar(t, state, a);
            if (t.PCall(args.Length, 1, 0) != LuaStatus.OK)
            {
                string msg = t.ToString(-1);
                t.SetTop(top);
                throw new LuaException(msg);
            }
            object r = state.toObject(t, -1);
            t.SetTop(top);
            return r;
        }

        /// <summary>The body of a delegate made from this function: a Lua error is logged.</summary>
        public object callAs(object[] args, Type ret)
        {
            object r = null;
            try { r = call(args); }
            catch (LuaException e) { UnityEngine.Debug.LogError(e.Message); }
            if (ret == typeof(void)) return null;
            if (r == null || ret.IsInstanceOfType(r)) return r ?? (ret.IsValueType ? Activator.CreateInstance(ret) : null);
            return ret.IsEnum ? Enum.ToObject(ret, r) : Convert.ChangeType(r, ret);
        }
    }

    /// <summary>
    /// Unlike SLua's LuaDLL, which passes the lua_State pointer straight to the native Lua library,
    /// these calls go through KeraLua on the state found by LuaState.lua. A pointer that belongs to
    /// no open LuaState, nor to a thread of one, throws LuaException here instead of reaching the
    /// library.
    /// </summary>
    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr l) { return LuaState.lua(l).GetTop(); }
        public static void lua_pushstring(IntPtr l, string s) { LuaState.lua(l).PushString(s); }
        public static void lua_pop(IntPtr l, int n) { LuaState.lua(l).Pop(n); }
    }
}
