// Stand-in for the SLua runtime: the attributes that src/ puts on classes and members.
using System;

namespace SLua
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
    public class CustomLuaClassAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class CustomExLuaClassAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class DoNotToLuaAttribute : Attribute { }
}

namespace LuaInterface
{
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }
}
