// Replacement for the SLua runtime's LuaObject: the helpers the binding classes call. A bound function pushes true
// and then its results, or false and a message; the Lua side turns the false form into a Lua error.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.InteropServices;

namespace SLua
{
    public class LuaObject
    {
        /// <summary>Registry reference of the traceback function used as the error handler of protected calls.</summary>
        public static int ErrorHandler;

        static readonly Dictionary<int, object> s_Objects = new Dictionary<int, object>();
        static readonly Dictionary<object, int> s_Ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        static readonly List<LuaCSFunction> s_Pinned = new List<LuaCSFunction>();
        static int s_NextId = 1;

        public LuaObject() { }

        // ---- pushing values ----

        public static void pushValue(IntPtr l, bool b) { LuaDLL.lua_pushboolean(l, b ? 1 : 0); }
        public static void pushValue(IntPtr l, int i) { LuaDLL.lua_pushinteger(l, i); }
        public static void pushValue(IntPtr l, long i) { LuaDLL.lua_pushinteger(l, i); }
        public static void pushValue(IntPtr l, ulong i) { LuaDLL.lua_pushinteger(l, unchecked((long)i)); }
        public static void pushValue(IntPtr l, float f) { LuaDLL.lua_pushnumber(l, f); }
        public static void pushValue(IntPtr l, double d) { LuaDLL.lua_pushnumber(l, d); }
        public static void pushValue(IntPtr l, string s) { LuaDLL.lua_pushstring(l, s); }
        public static void pushValue(IntPtr l, byte[] b) { if (b == null) LuaDLL.lua_pushnil(l); else LuaDLL.lua_pushbytes(l, b); }
        public static void pushValue(IntPtr l, object o) { pushVar(l, o); }
        public static void pushValue(IntPtr l, UnityEngine.Object o) { pushVar(l, o == null ? null : (object)o); }
        public static void pushEnum(IntPtr l, int e) { LuaDLL.lua_pushinteger(l, e); }

        /// <summary>Pushes any C# value: numbers, strings and booleans as Lua values, tables and functions as themselves, other objects as userdata of their type.</summary>
        public static void pushVar(IntPtr l, object o)
        {
            if (o == null) { LuaDLL.lua_pushnil(l); return; }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Boolean: LuaDLL.lua_pushboolean(l, (bool)o ? 1 : 0); return;
                case TypeCode.String: LuaDLL.lua_pushstring(l, (string)o); return;
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal: LuaDLL.lua_pushnumber(l, Convert.ToDouble(o)); return;
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.Char: LuaDLL.lua_pushinteger(l, Convert.ToInt64(o)); return;
                case TypeCode.UInt64: LuaDLL.lua_pushinteger(l, unchecked((long)(ulong)o)); return;
            }
            if (o is byte[]) { LuaDLL.lua_pushbytes(l, (byte[])o); return; }
            if (o is LuaVar) { ((LuaVar)o).push(l); return; }
            pushObject(l, o);
        }

        static void pushObject(IntPtr l, object o)
        {
            LuaState state = LuaState.get(l);
            bool byRef = !o.GetType().IsValueType;
            int id;
            if (byRef && s_Ids.TryGetValue(o, out id))
            {
                LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, state.refUdCache);
                LuaDLL.lua_rawgeti(l, -1, id);
                if (!LuaDLL.lua_isnil(l, -1)) { LuaDLL.lua_remove(l, -2); return; }
                LuaDLL.lua_pop(l, 2);
            }
            id = s_NextId++;
            s_Objects[id] = o;
            if (byRef) s_Ids[o] = id;
            IntPtr p = LuaDLL.lua_newuserdatauv(l, (UIntPtr)4, 0);
            Marshal.WriteInt32(p, id);
            LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, MetaRef(state, o.GetType()));
            LuaDLL.lua_setmetatable(l, -2);
            if (byRef)
            {
                LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, state.refUdCache);
                LuaDLL.lua_pushvalue(l, -2);
                LuaDLL.lua_rawseti(l, -2, id);
                LuaDLL.lua_pop(l, 1);
            }
        }

        static int MetaRef(LuaState state, Type t)
        {
            int r;
            for (Type b = t; b != null; b = b.BaseType)
                if (state.typeMeta.TryGetValue(b, out r)) return r;
            return state.refObjectMeta;
        }

        internal static void Release(int id)
        {
            object o;
            if (!s_Objects.TryGetValue(id, out o)) return;
            s_Objects.Remove(id);
            int cur;
            if (o != null && !o.GetType().IsValueType && s_Ids.TryGetValue(o, out cur) && cur == id) s_Ids.Remove(o);
        }

        // ---- reading values ----

        static bool IsOurs(IntPtr l, int p)
        {
            if (LuaDLL.lua_getmetatable(l, p) == 0) return false;
            LuaDLL.lua_getfield(l, -1, "__slua");
            bool ours = LuaDLL.lua_toboolean(l, -1) != 0;
            LuaDLL.lua_pop(l, 2);
            return ours;
        }

        static int UserdataId(IntPtr l, int p) { return Marshal.ReadInt32(LuaDLL.lua_touserdata(l, p)); }

        /// <summary>The Lua value at p as a C# value: integers as long, other numbers as double, tables and functions as LuaTable and LuaFunction.</summary>
        public static object checkVar(IntPtr l, int p)
        {
            switch ((LuaTypes)LuaDLL.lua_type(l, p))
            {
                case LuaTypes.LUA_TNIL:
                case LuaTypes.LUA_TNONE: return null;
                case LuaTypes.LUA_TBOOLEAN: return LuaDLL.lua_toboolean(l, p) != 0;
                case LuaTypes.LUA_TNUMBER:
                    if (LuaDLL.lua_isinteger(l, p) != 0) return LuaDLL.lua_tointeger(l, p);
                    return LuaDLL.lua_tonumber(l, p);
                case LuaTypes.LUA_TSTRING: return LuaDLL.lua_tostring(l, p);
                case LuaTypes.LUA_TTABLE: return new LuaTable(l, p);
                case LuaTypes.LUA_TFUNCTION: return new LuaFunction(l, p);
                case LuaTypes.LUA_TUSERDATA:
                    if (!IsOurs(l, p)) return null;
                    object o;
                    s_Objects.TryGetValue(UserdataId(l, p), out o);
                    return o;
                default: return null;
            }
        }

        /// <summary>Converts a value read from Lua to the type a C# member takes.</summary>
        public static object ChangeType(object v, Type t)
        {
            if (v == null)
            {
                if (t.IsValueType && Nullable.GetUnderlyingType(t) == null) throw new InvalidCastException("nil given where " + t.Name + " is expected");
                return null;
            }
            if (t.IsInstanceOfType(v)) return v;
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(v));
            if (t == typeof(byte[]) && v is string) return System.Text.Encoding.UTF8.GetBytes((string)v);
            if (typeof(Delegate).IsAssignableFrom(t) && v is LuaFunction) return MakeDelegate(t, (LuaFunction)v);
            // Numbers become strings through .NET invariant formatting, not Lua's own conversion.
            // The float 3.0 gives "3" here, where Lua's tostring gives "3.0". The sum 0.1+0.2
            // gives "0.30000000000000004" here, where Lua's 14-digit format gives "0.3". Integers
            // such as 42 read the same either way.
            if (t == typeof(string) && (v is long || v is double)) return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
            if (t.IsPrimitive && (v is long || v is double || v is bool))
            {
                if (v is long && t != typeof(bool) && t != typeof(float) && t != typeof(double))
                    return Convert.ChangeType(unchecked(t == typeof(ulong) ? (object)(ulong)(long)v : v), t);
                return Convert.ChangeType(v, t, System.Globalization.CultureInfo.InvariantCulture);
            }
            throw new InvalidCastException(string.Format("{0} expected, got {1}", t.Name, v.GetType().Name));
        }

        static object Check(IntPtr l, int p, Type t)
        {
            if (t == typeof(byte[]) && LuaDLL.lua_type(l, p) == (int)LuaTypes.LUA_TSTRING) return LuaDLL.lua_tobytes(l, p);
            object v = checkVar(l, p);
            if (v == null && LuaDLL.lua_type(l, p) == (int)LuaTypes.LUA_TUSERDATA)
                throw new InvalidCastException(string.Format("{0} expected at argument {1}, got a foreign userdata", t.Name, p));
            try
            {
                return ChangeType(v, t);
            }
            catch (Exception e)
            {
                if (e is InvalidCastException || e is FormatException || e is OverflowException)
                    throw new ArgumentException(string.Format("argument {0}: {1}", p, e.Message));
                throw;
            }
        }

        public static bool checkType(IntPtr l, int p, out int v) { v = (int)Check(l, p, typeof(int)); return true; }
        public static bool checkType(IntPtr l, int p, out uint v) { v = (uint)Check(l, p, typeof(uint)); return true; }
        public static bool checkType(IntPtr l, int p, out sbyte v) { v = (sbyte)Check(l, p, typeof(sbyte)); return true; }
        public static bool checkType(IntPtr l, int p, out byte v) { v = (byte)Check(l, p, typeof(byte)); return true; }
        public static bool checkType(IntPtr l, int p, out char v) { v = (char)Check(l, p, typeof(char)); return true; }
        public static bool checkType(IntPtr l, int p, out ushort v) { v = (ushort)Check(l, p, typeof(ushort)); return true; }
        public static bool checkType(IntPtr l, int p, out ulong v) { v = (ulong)Check(l, p, typeof(ulong)); return true; }
        public static bool checkType(IntPtr l, int p, out float v) { v = (float)Check(l, p, typeof(float)); return true; }
        public static bool checkType(IntPtr l, int p, out double v) { v = (double)Check(l, p, typeof(double)); return true; }
        public static bool checkType(IntPtr l, int p, out bool v) { v = LuaDLL.lua_toboolean(l, p) != 0; return true; }
        public static bool checkType(IntPtr l, int p, out string v) { v = (string)Check(l, p, typeof(string)); return true; }
        public static bool checkType(IntPtr l, int p, out object v) { v = checkVar(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out LuaFunction v) { v = (LuaFunction)Check(l, p, typeof(LuaFunction)); return true; }
        public static bool checkType(IntPtr l, int p, out LuaTable v) { v = (LuaTable)Check(l, p, typeof(LuaTable)); return true; }
        public static bool checkType<T>(IntPtr l, int p, out T v) { v = (T)Check(l, p, typeof(T)); return true; }
        public static bool checkValueType<T>(IntPtr l, int p, out T v) where T : struct { v = (T)Check(l, p, typeof(T)); return true; }
        public static bool checkEnum<T>(IntPtr l, int p, out T v) where T : struct { v = (T)Check(l, p, typeof(T)); return true; }

        public static bool checkArray<T>(IntPtr l, int p, out T[] v)
        {
            if (typeof(T) == typeof(byte) && LuaDLL.lua_type(l, p) == (int)LuaTypes.LUA_TSTRING) { v = (T[])(object)LuaDLL.lua_tobytes(l, p); return true; }
            object o = checkVar(l, p);
            if (o == null) { v = null; return true; }
            if (o is T[]) { v = (T[])o; return true; }
            LuaTable t = o as LuaTable;
            if (t == null) throw new ArgumentException(string.Format("argument {0}: {1}[] expected", p, typeof(T).Name));
            int n = t.length();
            v = new T[n];
            for (int i = 0; i < n; i++) v[i] = (T)ChangeType(t[i + 1], typeof(T));
            return true;
        }

        /// <summary>The object a bound instance member is called on: slot 1.</summary>
        public static object checkSelf(IntPtr l)
        {
            object o = checkVar(l, 1);
            if (o == null) throw new ArgumentException("self is nil or not a C# object; call members with ':'");
            return o;
        }

        /// <summary>Writes a changed copy of a value-type self back into the userdata at slot 1.</summary>
        public static void setBack(IntPtr l, object o)
        {
            if (LuaDLL.lua_type(l, 1) != (int)LuaTypes.LUA_TUSERDATA || !IsOurs(l, 1)) return;
            s_Objects[UserdataId(l, 1)] = o;
        }

        /// <summary>True when the call has exactly the slots from..total and each one fits its type.</summary>
        public static bool matchType(IntPtr l, int total, int from, params Type[] t)
        {
            if (total - from + 1 != t.Length) return false;
            for (int i = 0; i < t.Length; i++)
                if (!matchType(l, from + i, t[i])) return false;
            return true;
        }

        static bool matchType(IntPtr l, int p, Type t)
        {
            if (t == typeof(object)) return true;
            LuaTypes lt = (LuaTypes)LuaDLL.lua_type(l, p);
            switch (lt)
            {
                case LuaTypes.LUA_TNIL: return !t.IsValueType;
                case LuaTypes.LUA_TNUMBER: return (t.IsPrimitive && t != typeof(bool)) || t.IsEnum;
                case LuaTypes.LUA_TSTRING: return t == typeof(string) || t == typeof(byte[]);
                case LuaTypes.LUA_TBOOLEAN: return t == typeof(bool);
                case LuaTypes.LUA_TFUNCTION: return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
                case LuaTypes.LUA_TTABLE: return t == typeof(LuaTable) || t.IsArray;
                case LuaTypes.LUA_TUSERDATA: return t.IsInstanceOfType(checkVar(l, p));
                default: return false;
            }
        }

        // ---- errors ----

        public static int error(IntPtr l, Exception e)
        {
            while (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
            LuaDLL.lua_pushboolean(l, 0);
            LuaDLL.lua_pushstring(l, e.Message);
            return 2;
        }

        public static int error(IntPtr l, string err)
        {
            LuaDLL.lua_pushboolean(l, 0);
            LuaDLL.lua_pushstring(l, err);
            return 2;
        }

        // ---- registration ----

        static void PushFunction(IntPtr l, LuaCSFunction f)
        {
            if (f == null) { LuaDLL.lua_pushnil(l); return; }
            lock (s_Pinned) s_Pinned.Add(f);
            LuaDLL.lua_pushcfunction(l, f);
        }

        /// <summary>Opens a class table for the type named by its full Lua path; members are added to it until createTypeMetatable.</summary>
        public static void getTypeTable(IntPtr l, string t)
        {
            LuaState s = LuaState.get(l);
            LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, s.refNewClass);
            LuaDLL.lua_pushstring(l, t);
            LuaDLL.lua_call(l, 1, 1);
        }

        /// <summary>Pushes the table at the enum's full Lua path; its members are added with addMember(l, value, name).</summary>
        public static void getEnumTable(IntPtr l, string t)
        {
            LuaState s = LuaState.get(l);
            LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, s.refPath);
            LuaDLL.lua_pushstring(l, t);
            LuaDLL.lua_call(l, 1, 1);
        }

        static void Add(IntPtr l, int kind, string name, LuaCSFunction f1, LuaCSFunction f2)
        {
            LuaState s = LuaState.get(l);
            LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, s.refAdd);
            LuaDLL.lua_pushvalue(l, -2);
            LuaDLL.lua_pushinteger(l, kind);
            LuaDLL.lua_pushstring(l, name);
            PushFunction(l, f1);
            PushFunction(l, f2);
            LuaDLL.lua_call(l, 5, 0);
        }

        /// <summary>A method; a name ending in _s is static on the type table and loses the suffix in Lua.</summary>
        public static void addMember(IntPtr l, LuaCSFunction func)
        {
            string name = func.Method.Name;
            bool isStatic = name.EndsWith("_s");
            addMember(l, func, !isStatic);
        }

        public static void addMember(IntPtr l, LuaCSFunction func, bool instance)
        {
            string name = func.Method.Name;
            if (name.EndsWith("_s")) name = name.Substring(0, name.Length - 2);
            Add(l, instance ? 0 : 1, name, func, null);
        }

        /// <summary>A property; a null getter or setter leaves it write-only or read-only.</summary>
        public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
        {
            Add(l, instance ? 2 : 3, name, get, set);
        }

        /// <summary>An enum member on the table getEnumTable opened.</summary>
        public static void addMember(IntPtr l, int v, string name)
        {
            LuaDLL.lua_pushinteger(l, v);
            LuaDLL.lua_setfield(l, -2, name);
        }

        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
        {
            createTypeMetatable(l, con, self, null);
        }

        /// <summary>
        /// Completes the class table on the stack: its instance metatable is kept for self, linked to the nearest
        /// registered base so that members not added here resolve there, and the table is taken off the stack.
        /// </summary>
        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
        {
            LuaState s = LuaState.get(l);
            LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, s.refFinish);
            LuaDLL.lua_pushvalue(l, -2);
            PushFunction(l, con);
            int pref = 0;
            for (Type b = parent; b != null && pref == 0; b = b.BaseType)
                s.typeMeta.TryGetValue(b, out pref);
            if (pref != 0) LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, pref);
            else LuaDLL.lua_pushnil(l);
            LuaDLL.lua_call(l, 3, 1);
            s.typeMeta[self] = LuaDLL.luaL_ref(l, LuaDLL.LUA_REGISTRYINDEX);
            LuaDLL.lua_pop(l, 1);
        }

        // ---- delegates ----

        static readonly Dictionary<Type, Func<LuaFunction, Delegate>> s_Makers = new Dictionary<Type, Func<LuaFunction, Delegate>>();

        /// <summary>A delegate of type t whose calls run the Lua function and convert its result.</summary>
        internal static Delegate MakeDelegate(Type t, LuaFunction f)
        {
            Func<LuaFunction, Delegate> maker;
            if (!s_Makers.TryGetValue(t, out maker))
            {
                var invoke = t.GetMethod("Invoke");
                var fn = Expression.Parameter(typeof(LuaFunction), "f");
                var ps = Array.ConvertAll(invoke.GetParameters(), p => Expression.Parameter(p.ParameterType, p.Name));
                var args = Expression.NewArrayInit(typeof(object), Array.ConvertAll(ps, p => (Expression)Expression.Convert(p, typeof(object))));
                Expression call = Expression.Call(fn, typeof(LuaFunction).GetMethod("callAs"), Expression.Constant(invoke.ReturnType, typeof(Type)), args);
                if (invoke.ReturnType != typeof(void)) call = Expression.Convert(call, invoke.ReturnType);
                var inner = Expression.Lambda(t, call, ps);
                maker = Expression.Lambda<Func<LuaFunction, Delegate>>(inner, fn).Compile();
                s_Makers[t] = maker;
            }
            return maker(f);
        }
    }

    public static class LuaDelegation
    {
        /// <summary>Reads a delegate (a Lua function, or nil) at p. The result is 0: the caller assigns it.</summary>
        public static int checkDelegate<T>(IntPtr l, int p, out T ua) where T : class
        {
            object v = LuaObject.checkVar(l, p);
            ua = v == null ? null : (T)LuaObject.ChangeType(v, typeof(T));
            return 0;
        }
    }
}
