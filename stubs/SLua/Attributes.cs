// Replacement for the SLua runtime's attributes and markers.
using System;

namespace SLua
{
    /// <summary>Marks a method handed to native code as a callback.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t) { }
    }

    /// <summary>Keeps a type or member out of the generated Lua bindings.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Delegate | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Interface)]
    public class DoNotToLuaAttribute : Attribute { }

    /// <summary>Marks a class of the game that gets a Lua binding.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
    public class CustomLuaClassAttribute : Attribute { }

    /// <summary>Marks a class whose GetBindList gives bind functions; LuaSvr.init takes the classes in order of the number.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class LuaBinderAttribute : Attribute
    {
        public int order;
        public LuaBinderAttribute(int order) { this.order = order; }
    }

    /// <summary>Stands for an out parameter in matchType.</summary>
    public class LuaOut { }

    /// <summary>The SLua namespace's Lua class name, which some bindings alias.</summary>
    public static class Lua { }
}
