/*
 * Wraps Dictionary<int,string> for Lua under the name
 * System.Collections.Generic.Dictionary_2_int_string. Each method wrapper takes the dictionary
 * from slot 1, converts the later slots into the exact .NET parameter types, calls the matching
 * Dictionary member, and pushes true followed by any results. out parameters come back to Lua as
 * extra return values. Where the .NET type has overloads, matchType tests argument types in a
 * fixed order and the first match wins; when no shape matches, the wrapper returns false plus a
 * message instead of raising. reg binds all methods and exposes five properties that Lua can read
 * but not assign.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_System_Collections_Generic_Dictionary_2_int_string : LuaObject {
    /// <summary>
    /// Chooses among eight .NET constructors by the types of the arguments after slot 1.
    /// matchType(l,argc,2) with no types matches a call with no extra arguments and yields an empty
    /// dictionary.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            if(matchType(l,argc,2)){
                var o=new System.Collections.Generic.Dictionary<System.Int32,System.String>();
                pushValue(l,true);
                pushValue(l,o);
                return 2;
            }
            // A number selects the capacity overload. A negative capacity throws
            // ArgumentOutOfRangeException, which the catch turns into a Lua error.
            if(matchType(l,argc,2,typeof(System.Int32))){
                System.Int32 a1;
                checkType(l,2,out a1);
                var o=new System.Collections.Generic.Dictionary<System.Int32,System.String>(a1);
                pushValue(l,true);
                pushValue(l,o);
                return 2;
            }
            // A comparer alone decides how int keys are hashed and compared for equality.
            if(matchType(l,argc,2,typeof(System.Collections.Generic.IEqualityComparer<System.Int32>))){
                System.Collections.Generic.IEqualityComparer<System.Int32> a1;
                checkType(l,2,out a1);
                var o=new System.Collections.Generic.Dictionary<System.Int32,System.String>(a1);
                pushValue(l,true);
                pushValue(l,o);
                return 2;
            }
            if(matchType(l,argc,2,typeof(System.Int32),typeof(System.Collections.Generic.IEqualityComparer<System.Int32>))){
                System.Int32 a1;
                checkType(l,2,out a1);
                System.Collections.Generic.IEqualityComparer<System.Int32> a2;
                checkType(l,3,out a2);
                var o=new System.Collections.Generic.Dictionary<System.Int32,System.String>(a1,a2);
                pushValue(l,true);
                pushValue(l,o);
                return 2;
            }
            // Tested before the IEnumerable branches, so a source that is an IDictionary is copied
            // through this overload.
            if(matchType(l,argc,2,typeof(System.Collections.Generic.IDictionary<System.Int32,System.String>))){
                System.Collections.Generic.IDictionary<System.Int32,System.String> a1;
                checkType(l,2,out a1);
                var o=new System.Collections.Generic.Dictionary<System.Int32,System.String>(a1);
                pushValue(l,true);
                pushValue(l,o);
                return 2;
            }
            if(matchType(l,argc,2,typeof(System.Collections.Generic.IDictionary<System.Int32,System.String>),typeof(System.Collections.Generic.IEqualityComparer<System.Int32>))){
                System.Collections.Generic.IDictionary<System.Int32,System.String> a1;
                checkType(l,2,out a1);
                System.Collections.Generic.IEqualityComparer<System.Int32> a2;
                checkType(l,3,out a2);
                var o=new System.Collections.Generic.Dictionary<System.Int32,System.String>(a1,a2);
                pushValue(l,true);
                pushValue(l,o);
                return 2;
            }
            // Builds from a sequence of key-value pairs. A key that appears twice in the sequence
            // throws ArgumentException, and the call fails.
            if(matchType(l,argc,2,typeof(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<System.Int32,System.String>>))){
                System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<System.Int32,System.String>> a1;
                checkType(l,2,out a1);
                var o=new System.Collections.Generic.Dictionary<System.Int32,System.String>(a1);
                pushValue(l,true);
                pushValue(l,o);
                return 2;
            }
            if(matchType(l,argc,2,typeof(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<System.Int32,System.String>>),typeof(System.Collections.Generic.IEqualityComparer<System.Int32>))){
                System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<System.Int32,System.String>> a1;
                checkType(l,2,out a1);
                System.Collections.Generic.IEqualityComparer<System.Int32> a2;
                checkType(l,3,out a2);
                var o=new System.Collections.Generic.Dictionary<System.Int32,System.String>(a1,a2);
                pushValue(l,true);
                pushValue(l,o);
                return 2;
            }
            // Reached when no argument shape matched.
            return error(l,"New object failed.");
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Add throws when the key already exists: adding key 3 twice fails the second call with a Lua
    /// error. TryAdd below returns false instead.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Add(IntPtr l) {
        try {
            // checkSelf returns an object, and the cast throws InvalidCastException if slot 1 is
            // not this dictionary type. The catch hands that back to Lua as an error.
            System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            self.Add(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Removes every entry, so Count drops to 0.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Clear(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
            self.Clear();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Returns true followed by whether the int key in slot 2 is present.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int ContainsKey(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            var ret=self.ContainsKey(a1);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Scans every value one by one, unlike the hashed lookup in ContainsKey. null is a valid value
    /// to search for.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int ContainsValue(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            var ret=self.ContainsValue(a1);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// The enumerator is handed to Lua as an object. If the dictionary is modified afterwards, the
    /// enumerator's next MoveNext throws.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetEnumerator(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
            var ret=self.GetEnumerator();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// StreamingContext is a struct, so it is read with checkValueType rather than checkType.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetObjectData(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
            System.Runtime.Serialization.SerializationInfo a1;
            checkType(l,2,out a1);
            System.Runtime.Serialization.StreamingContext a2;
            checkValueType(l,3,out a2);
            self.GetObjectData(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Forwards the object from slot 2 to the dictionary's deserialization callback and returns
    /// only the success flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnDeserialization(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
            System.Object a1;
            checkType(l,2,out a1);
            self.OnDeserialization(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// The first branch calls the two-argument Remove, so Lua receives three values: true, whether
    /// the key was found, and the removed string (null when the key is absent). For example, on
    /// {1="a"}, removing key 1 yields true, true, "a".
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Remove(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            if(matchType(l,argc,2,typeof(System.Int32))){
                System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
                System.Int32 a1;
                checkType(l,2,out a1);
                System.String a2;
                var ret=self.Remove(a1,out a2);
                pushValue(l,true);
                pushValue(l,ret);
                pushValue(l,a2);
                return 3;
            }
            if(matchType(l,argc,2,typeof(System.Int32))){
                System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
                System.Int32 a1;
                checkType(l,2,out a1);
                var ret=self.Remove(a1);
                pushValue(l,true);
                pushValue(l,ret);
                return 2;
            }
            // Reached when the argument is not a number: pushes false and a message instead of
            // raising an error.
            pushValue(l,false);
            LuaDLL.lua_pushstring(l,"No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Returns three values: the success flag, whether the key exists, and its value (null when the
    /// key is missing). A missing key is therefore not an error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int TryGetValue(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.String a2;
            var ret=self.TryGetValue(a1,out a2);
            pushValue(l,true);
            pushValue(l,ret);
            pushValue(l,a2);
            return 3;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Leaves an existing entry untouched and returns false for a duplicate key. For example, with
    /// key 3 already mapped, TryAdd(3,"x") keeps the old string.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int TryAdd(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            var ret=self.TryAdd(a1,a2);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Returns the resulting capacity, which can be larger than the number requested. A negative
    /// request throws.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int EnsureCapacity(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            var ret=self.EnsureCapacity(a1);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// The one-number shape shrinks capacity to the given size, which must not be below Count. With
    /// no extra argument, capacity shrinks to fit Count.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int TrimExcess(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            if(matchType(l,argc,2,typeof(System.Int32))){
                System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
                System.Int32 a1;
                checkType(l,2,out a1);
                self.TrimExcess(a1);
                pushValue(l,true);
                return 1;
            }
            if(matchType(l,argc,2)){
                System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
                self.TrimExcess();
                pushValue(l,true);
                return 1;
            }
            // Neither shape matched, so the wrapper reports false and a message.
            pushValue(l,false);
            LuaDLL.lua_pushstring(l,"No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Returns the comparer the dictionary was built with, or the default int equality comparer
    /// when none was passed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_Comparer(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.Comparer);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Count is the number of key-value pairs stored, not the allocated size.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_Count(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.Count);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Capacity counts allocated entries and is never below Count.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_Capacity(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.Capacity);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Keys and Values are views onto the dictionary rather than snapshots, so they reflect later
    /// Add and Remove calls.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_Keys(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.Keys);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_Values(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<System.Int32,System.String> self=(System.Collections.Generic.Dictionary<System.Int32,System.String>)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.Values);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// The registered name encodes the generic arguments as _2_int_string, because the .NET name
    /// with its brackets is not used.
    /// </summary>
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"System.Collections.Generic.Dictionary_2_int_string");
        addMember(l,Add);
        addMember(l,Clear);
        addMember(l,ContainsKey);
        addMember(l,ContainsValue);
        addMember(l,GetEnumerator);
        addMember(l,GetObjectData);
        addMember(l,OnDeserialization);
        addMember(l,Remove);
        addMember(l,TryGetValue);
        addMember(l,TryAdd);
        addMember(l,EnsureCapacity);
        addMember(l,TrimExcess);
        // A null setter makes each of these five properties read-only from Lua.
        addMember(l,"Comparer",get_Comparer,null,true);
        addMember(l,"Count",get_Count,null,true);
        addMember(l,"Capacity",get_Capacity,null,true);
        addMember(l,"Keys",get_Keys,null,true);
        addMember(l,"Values",get_Values,null,true);
        // No parent type is passed here, unlike the Unity wrappers, which pass ScriptableObject or
        // MonoBehaviour.
        createTypeMetatable(l,constructor, typeof(System.Collections.Generic.Dictionary<System.Int32,System.String>));
    }
}
