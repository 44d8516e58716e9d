// Stand-in for xLua's configuration attributes (XLua library not available here); they only mark types, as the generator read them.
using System;

namespace XLua
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, Inherited = false)]
    public class HotfixAttribute : Attribute
    {
        /// <summary>
        /// The flag is dropped in this stub, unlike xLua's attribute, which keeps it and exposes it
        /// through its Flag property.
        /// </summary>
        public HotfixAttribute(HotfixFlag e = HotfixFlag.Stateless)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate, Inherited = false)]
    public class LuaCallCSharpAttribute : Attribute
    {
        public LuaCallCSharpAttribute(GenFlag flag = GenFlag.No)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Delegate, Inherited = false)]
    public class CSharpCallLuaAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class | AttributeTargets.Enum, Inherited = false)]
    public class GCOptimizeAttribute : Attribute
    {
    }
}
