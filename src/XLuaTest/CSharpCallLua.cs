/*
 * Delegate and interface types marked CSharpCallLua. Each takes a single parameter of a different
 * kind: int, decimal, enum, custom struct, Vector3 and System.Array. This covers value passing
 * from C# into Lua for each of these kinds.
 */
using System;
using XLua;
using UnityEngine;

#pragma warning disable CS0467

namespace XLuaTest {
    [CSharpCallLua]
    public delegate int IntParam(int p);

    [CSharpCallLua]
    public delegate decimal DecimalParam(decimal p);

    [CSharpCallLua]
    public delegate MyEnum EnumParam(MyEnum p);

    [CSharpCallLua]
    public delegate MyStruct CustomValueTypeParam(MyStruct p);

    [CSharpCallLua]
    public delegate Vector3 Vector3Param(Vector3 p);
    
    [CSharpCallLua]
    public delegate void ArrayAccess(System.Array arr);
    
    /// <summary>
    /// An interface version of the array case, with a single method taking the same System.Array
    /// parameter.
    /// </summary>
    [CSharpCallLua]   
    public interface IExchanger
    {
        void exchange(System.Array arr);
    }    
}
