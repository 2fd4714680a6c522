// Replacement for the SLua runtime (SLua's LuaState, LuaSvr, LuaTable, LuaFunction, LuaThreadWrapper) on native
// Lua 5.4. `require` is served by the static loaderDelegate; errors go to the static errorDelegate. Slua.out is the
// marker a Lua caller passes for an out parameter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SLua
{
    public class LuaState : IDisposable
    {
        public delegate void OutputDelegate(string msg);
        public delegate byte[] LoaderDelegate(string fn);

        public static OutputDelegate errorDelegate;
        public static LoaderDelegate loaderDelegate;

        static readonly Dictionary<IntPtr, LuaState> s_States = new Dictionary<IntPtr, LuaState>();

        public IntPtr L { get; private set; }
        public IntPtr handle { get { return L; } }

        internal readonly Dictionary<Type, int> typeMeta = new Dictionary<Type, int>();
        internal int refWrap, refPath, refNewClass, refAdd, refFinish, refObjectMeta, refUdCache, refTraceback;

        static readonly LuaCSFunction s_Gc = Gc;
        static readonly LuaCSFunction s_ToString = ToStringMeta;
        static readonly LuaCSFunction s_Loader = Loader;
        static readonly LuaCSFunction s_Print = Print;
        static readonly LuaCSFunction s_Index = IndexMeta;
        static readonly LuaCSFunction s_Len = LenMeta;

        const string Bootstrap = @"
local csgc, cstostring, csloader, csprint, csindex, cslen = ...
local function check(ok, ...)
  if ok then return ... end
  error((...), 2)
end
local function wrap(f)
  return function(...) return check(f(...)) end
end
local function path(name)
  local t = _G
  for part in string.gmatch(name, '[^%.]+') do
    local n = rawget(t, part)
    if n == nil then n = {} rawset(t, part, n) end
    t = n
  end
  return t
end
local function newclass(name)
  return { name = name, methods = {}, getters = {}, setters = {}, smethods = {}, sgetters = {}, ssetters = {} }
end
local function add(cls, kind, name, f1, f2)
  if kind == 0 then cls.methods[name] = wrap(f1)
  elseif kind == 1 then cls.smethods[name] = wrap(f1)
  elseif kind == 2 then
    if f1 then cls.getters[name] = wrap(f1) end
    if f2 then cls.setters[name] = wrap(f2) end
  else
    if f1 then cls.sgetters[name] = wrap(f1) end
    if f2 then cls.ssetters[name] = wrap(f2) end
  end
end
local function finish(cls, ctor, parent)
  local methods, getters, setters = cls.methods, cls.getters, cls.setters
  local pidx, pnew = parent and parent.__index, parent and parent.__newindex
  local mt = { __name = cls.name, __gc = csgc, __tostring = cstostring, __slua = true }
  mt.__index = function(self, k)
    local m = methods[k]
    if m ~= nil then return m end
    local g = getters[k]
    if g ~= nil then return g(self) end
    if pidx then return pidx(self, k) end
    return nil
  end
  mt.__newindex = function(self, k, v)
    local s = setters[k]
    if s ~= nil then s(self, v) return end
    if pnew then return pnew(self, k, v) end
    error('field ' .. tostring(k) .. ' of ' .. cls.name .. ' cannot be set', 2)
  end
  if methods.op_Equality then mt.__eq = methods.op_Equality end
  local st = path(cls.name)
  for k, f in pairs(cls.smethods) do rawset(st, k, f) end
  local sget, sset = cls.sgetters, cls.ssetters
  local pst = parent and parent.__static
  local c = ctor and wrap(ctor)
  setmetatable(st, {
    __index = function(t, k)
      local g = sget[k]
      if g ~= nil then return g(t) end
      local m = methods[k]
      if m ~= nil then return m end
      if pst then return pst[k] end
      return nil
    end,
    __newindex = function(t, k, v)
      local s = sset[k]
      if s ~= nil then s(t, v) return end
      rawset(t, k, v)
    end,
    __call = c and function(t, ...) return c(t, ...) end or nil,
  })
  mt.__static = st
  return mt
end
table.insert(package.searchers, 2, function(name)
  local f, err = csloader(name)
  if f then return f, name end
  if err then error(err, 2) end
  return '\n\tno file for ' .. name .. ' from the loader'
end)
-- SLua's Lua returns only the module from require; 5.4 adds the loader data as a second result.
local req = require
require = function(name) return (req(name)) end
print = function(...)
  local t = {}
  for i = 1, select('#', ...) do t[i] = tostring((select(i, ...))) end
  csprint(table.concat(t, '\t'))
end
local objmt = { __name = 'System.Object', __gc = csgc, __tostring = cstostring, __slua = true, __index = wrap(csindex), __len = wrap(cslen) }
local udcache = setmetatable({}, { __mode = 'v' })
local function traceback(msg) return debug.traceback(tostring(msg), 2) end
return wrap, path, newclass, add, finish, objmt, udcache, traceback
";

        public LuaState()
        {
            L = LuaDLL.luaL_newstate();
            LuaDLL.luaL_openlibs(L);
            s_States[L] = this;
            if (LuaDLL.luaL_loadbuffer(L, System.Text.Encoding.UTF8.GetBytes(Bootstrap), "=slua") != 0)
                throw new Exception(LuaDLL.lua_tostring(L, -1));
            LuaDLL.lua_pushcfunction(L, s_Gc);
            LuaDLL.lua_pushcfunction(L, s_ToString);
            LuaDLL.lua_pushcfunction(L, s_Loader);
            LuaDLL.lua_pushcfunction(L, s_Print);
            LuaDLL.lua_pushcfunction(L, s_Index);
            LuaDLL.lua_pushcfunction(L, s_Len);
            LuaDLL.lua_call(L, 6, 8);
            refTraceback = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            refUdCache = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            refObjectMeta = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            refFinish = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            refAdd = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            refNewClass = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            refPath = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            refWrap = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            LuaObject.ErrorHandler = refTraceback;
            LuaDLL.lua_newtable(L);
            LuaObject.pushValue(L, new LuaOut());
            LuaDLL.lua_setfield(L, -2, "out");
            LuaDLL.lua_setglobal(L, "Slua");
        }

        /// <summary>The state that owns l, which may be one of its coroutine threads.</summary>
        public static LuaState get(IntPtr l)
        {
            LuaState s;
            if (s_States.TryGetValue(l, out s)) return s;
            LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_MAINTHREAD);
            IntPtr main = LuaDLL.lua_tothread(l, -1);
            LuaDLL.lua_pop(l, 1);
            return s_States[main];
        }

        internal static void ReportError(string msg)
        {
            if (errorDelegate != null) errorDelegate(msg);
            else UnityEngine.Debug.LogError(msg);
        }

        /// <summary>Runs a chunk; its one result comes back as a C# value (a table as a LuaTable), several as object[].</summary>
        public object doString(string str) { return doString(str, "chunk"); }

        public object doString(string str, string chunkname)
        {
            return doBuffer(System.Text.Encoding.UTF8.GetBytes(str), chunkname);
        }

        public object doBuffer(byte[] bytes, string chunkname)
        {
            int top = LuaDLL.lua_gettop(L);
            if (LuaDLL.luaL_loadbuffer(L, bytes, chunkname) != 0)
            {
                string err = LuaDLL.lua_tostring(L, -1);
                LuaDLL.lua_settop(L, top);
                ReportError(err);
                return null;
            }
            return PCall(0, top);
        }

        /// <summary>Calls the function below nargs arguments on the stack, with the traceback handler.</summary>
        internal object PCall(int nargs, int top)
        {
            int funcIdx = LuaDLL.lua_gettop(L) - nargs;
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, refTraceback);
            LuaDLL.lua_insert(L, funcIdx);
            if (LuaDLL.lua_pcall(L, nargs, LuaDLL.LUA_MULTRET, funcIdx) != 0)
            {
                string err = LuaDLL.lua_tostring(L, -1);
                LuaDLL.lua_settop(L, top);
                ReportError(err);
                return null;
            }
            int n = LuaDLL.lua_gettop(L) - funcIdx;
            object ret = null;
            if (n == 1) ret = LuaObject.checkVar(L, funcIdx + 1);
            else if (n > 1)
            {
                object[] rets = new object[n];
                for (int i = 0; i < n; i++) rets[i] = LuaObject.checkVar(L, funcIdx + 1 + i);
                ret = rets;
            }
            LuaDLL.lua_settop(L, top);
            return ret;
        }

        public void Dispose()
        {
            if (L == IntPtr.Zero) return;
            s_States.Remove(L);
            LuaDLL.lua_close(L);
            L = IntPtr.Zero;
        }

        static int Gc(IntPtr l)
        {
            IntPtr p = LuaDLL.lua_touserdata(l, 1);
            if (p != IntPtr.Zero) LuaObject.Release(System.Runtime.InteropServices.Marshal.ReadInt32(p));
            return 0;
        }

        static int ToStringMeta(IntPtr l)
        {
            try
            {
                object o = LuaObject.checkVar(l, 1);
                LuaDLL.lua_pushstring(l, o == null ? "null" : o.ToString());
            }
            catch (Exception e)
            {
                LuaDLL.lua_pushstring(l, e.Message);
            }
            return 1;
        }

        /// <summary>Reads an object no binding registers: a list's or array's item by 0-based index, a dictionary's value by key, a public field or property by name.</summary>
        static int IndexMeta(IntPtr l)
        {
            try
            {
                object o = LuaObject.checkVar(l, 1), k = LuaObject.checkVar(l, 2), v = null;
                if (o is IList && k is long) v = ((IList)o)[(int)(long)k];
                else if (o is IDictionary) v = ((IDictionary)o)[LuaObject.ChangeType(k, o.GetType().GetGenericArguments()[0])];
                else if (k is string)
                {
                    FieldInfo f = o.GetType().GetField((string)k);
                    PropertyInfo p = f == null ? o.GetType().GetProperty((string)k) : null;
                    v = f != null ? f.GetValue(o) : p != null ? p.GetValue(o) : null;
                }
                LuaDLL.lua_pushboolean(l, 1);
                LuaObject.pushVar(l, v);
                return 2;
            }
            catch (Exception e)
            {
                return LuaObject.error(l, e);
            }
        }

        /// <summary>The length of an array, list or dictionary no binding registers.</summary>
        static int LenMeta(IntPtr l)
        {
            try
            {
                int n = ((ICollection)LuaObject.checkVar(l, 1)).Count;
                LuaDLL.lua_pushboolean(l, 1);
                LuaDLL.lua_pushinteger(l, n);
                return 2;
            }
            catch (Exception e)
            {
                return LuaObject.error(l, e);
            }
        }

        static int Loader(IntPtr l)
        {
            string name = LuaDLL.lua_tostring(l, 1);
            byte[] bytes = null;
            try
            {
                if (loaderDelegate != null) bytes = loaderDelegate(name);
            }
            catch (Exception e)
            {
                LuaDLL.lua_pushnil(l);
                LuaDLL.lua_pushstring(l, e.Message);
                return 2;
            }
            if (bytes == null) { LuaDLL.lua_pushnil(l); return 1; }
            if (LuaDLL.luaL_loadbuffer(l, bytes, "@" + name) != 0)
            {
                LuaDLL.lua_pushnil(l);
                LuaDLL.lua_insert(l, -2);
                return 2;
            }
            return 1;
        }

        static int Print(IntPtr l)
        {
            UnityEngine.Debug.Log(LuaDLL.lua_tostring(l, 1));
            return 0;
        }
    }

    public class LuaSvr
    {
        public LuaState luaState;

        public LuaSvr()
        {
            luaState = new LuaState();
        }

        /// <summary>
        /// Registers every bind list: the [LuaBinder(n)] classes in order of n, each list in its own order. tick gets the
        /// percentage done; complete runs once all are registered.
        /// </summary>
        public void init(Action<int> tick, Action complete)
        {
            List<Action<IntPtr>> regs = new List<Action<IntPtr>>();
            var binders = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Select(t => new { type = t, attr = t.GetCustomAttribute<LuaBinderAttribute>() })
                .Where(x => x.attr != null)
                .OrderBy(x => x.attr.order);
            foreach (var b in binders)
            {
                MethodInfo m = b.type.GetMethod("GetBindList", BindingFlags.Static | BindingFlags.Public);
                if (m != null) regs.AddRange((Action<IntPtr>[])m.Invoke(null, null));
            }
            for (int i = 0; i < regs.Count; i++)
            {
                try
                {
                    regs[i](luaState.L);
                }
                catch (Exception e)
                {
                    LuaState.ReportError("bind " + regs[i].Method.DeclaringType + ": " + e.Message);
                    LuaDLL.lua_settop(luaState.L, 0);
                }
                if (tick != null) tick((i + 1) * 100 / regs.Count);
            }
            if (complete != null) complete();
        }
    }

    public class LuaVar : IDisposable
    {
        protected internal LuaState state;
        protected int valueref;

        public int Ref { get { return valueref; } }

        internal LuaVar(IntPtr l, int idx)
        {
            state = LuaState.get(l);
            LuaDLL.lua_pushvalue(l, idx);
            valueref = LuaDLL.luaL_ref(l, LuaDLL.LUA_REGISTRYINDEX);
        }

        internal LuaVar() { }

        internal void push(IntPtr l) { LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, valueref); }

        public void Dispose()
        {
            if (valueref != 0 && state.L != IntPtr.Zero) LuaDLL.luaL_unref(state.L, LuaDLL.LUA_REGISTRYINDEX, valueref);
            valueref = 0;
        }
    }

    public class LuaFunction : LuaVar
    {
        internal LuaFunction(IntPtr l, int idx) : base(l, idx) { }

        /// <summary>Calls the function; one result comes back as a value, several as object[], an error as null after errorDelegate.</summary>
        public object call(params object[] args)
        {
            IntPtr l = state.L;
            int top = LuaDLL.lua_gettop(l);
            push(l);
            if (args != null)
                foreach (object a in args) LuaObject.pushVar(l, a);
            return state.PCall(args == null ? 0 : args.Length, top);
        }

        /// <summary>Used by delegates made from Lua functions: the result converted to the delegate's return type.</summary>
        public object callAs(Type ret, object[] args)
        {
            object r = call(args);
            if (r is object[]) r = ((object[])r)[0];
            return ret == typeof(void) ? null : LuaObject.ChangeType(r, ret);
        }
    }

    public class LuaTable : LuaVar, IEnumerable
    {
        public struct TablePair
        {
            public object key;
            public object value;
        }

        internal LuaTable(IntPtr l, int idx) : base(l, idx) { }

        public LuaTable(LuaState s)
        {
            state = s;
            LuaDLL.lua_newtable(s.L);
            valueref = LuaDLL.luaL_ref(s.L, LuaDLL.LUA_REGISTRYINDEX);
        }

        object Get(object key)
        {
            IntPtr l = state.L;
            push(l);
            LuaObject.pushVar(l, key);
            LuaDLL.lua_gettable(l, -2);
            object v = LuaObject.checkVar(l, -1);
            LuaDLL.lua_pop(l, 2);
            return v;
        }

        void Set(object key, object value)
        {
            IntPtr l = state.L;
            push(l);
            LuaObject.pushVar(l, key);
            LuaObject.pushVar(l, value);
            LuaDLL.lua_settable(l, -3);
            LuaDLL.lua_pop(l, 1);
        }

        public object this[string key] { get { return Get(key); } set { Set(key, value); } }
        public object this[int key] { get { return Get(key); } set { Set(key, value); } }

        public int length()
        {
            push(state.L);
            int n = (int)LuaDLL.lua_rawlen(state.L, -1);
            LuaDLL.lua_pop(state.L, 1);
            return n;
        }

        public IEnumerator GetEnumerator()
        {
            IntPtr l = state.L;
            // This stub reads every key and value pair into a list before enumeration starts, so
            // changes made to the table afterwards are not seen. SLua's own enumerator instead
            // walks the live table with lua_next as it moves.
            List<TablePair> pairs = new List<TablePair>();
            push(l);
            LuaDLL.lua_pushnil(l);
            while (LuaDLL.lua_next(l, -2) != 0)
            {
                pairs.Add(new TablePair { key = LuaObject.checkVar(l, -2), value = LuaObject.checkVar(l, -1) });
                LuaDLL.lua_pop(l, 1);
            }
            LuaDLL.lua_pop(l, 1);
            return pairs.GetEnumerator();
        }
    }

    /// <summary>Runs a Lua function as a coroutine, one Resume up to each yield.</summary>
    public class LuaThreadWrapper
    {
        readonly LuaState state;
        readonly IntPtr thread;
        readonly int threadRef;
        bool finished;

        public LuaThreadWrapper(LuaFunction func)
        {
            state = func.state;
            IntPtr l = state.L;
            thread = LuaDLL.lua_newthread(l);
            threadRef = LuaDLL.luaL_ref(l, LuaDLL.LUA_REGISTRYINDEX);
            LuaDLL.lua_rawgeti(thread, LuaDLL.LUA_REGISTRYINDEX, func.Ref);
        }

        /// <summary>True with what the function yielded; false once it has returned or failed.</summary>
        public bool Resume(out object yielded)
        {
            yielded = null;
            if (finished) return false;
            int nres;
            int status = LuaDLL.lua_resume(thread, state.L, 0, out nres);
            if (status == LuaDLL.LUA_YIELD)
            {
                if (nres > 0) yielded = LuaObject.checkVar(thread, -nres);
                LuaDLL.lua_pop(thread, nres);
                return true;
            }
            finished = true;
            if (status != LuaDLL.LUA_OK)
            {
                LuaDLL.luaL_traceback(state.L, thread, LuaDLL.lua_tostring(thread, -1), 0);
                string err = LuaDLL.lua_tostring(state.L, -1);
                LuaDLL.lua_pop(state.L, 1);
                LuaState.ReportError(err);
            }
            LuaDLL.luaL_unref(state.L, LuaDLL.LUA_REGISTRYINDEX, threadRef);
            return false;
        }
    }
}
