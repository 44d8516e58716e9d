// Stand-in for xLua's XLua.ObjectTranslator (XLua library not available here): C# values to Lua and back, with C# objects handed on to NLua's translator.
using System;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace XLua
{
    /// <summary>
    /// Strings, booleans and numbers become Lua values; LuaTable/LuaFunction/DelegateBridge push
    /// the Lua value they hold; any other object is pushed by NLua as a userdata whose members
    /// Lua can use, and reads back as the same object.
    /// </summary>
    public class ObjectTranslator
    {
        LuaEnv luaEnv;
        NLua.Lua nlua;
        ConditionalWeakTable<Delegate, LuaFunction> delegateFunctions = new ConditionalWeakTable<Delegate, LuaFunction>();

        internal ObjectTranslator(LuaEnv luaenv, NLua.Lua nlua)
        {
            luaEnv = luaenv;
            this.nlua = nlua;
        }

        public void Push(IntPtr L, object o)
        {
            PushAny(L, o);
        }

        /// <summary>
        /// A decimal goes through PushAny here like any other value, unlike xLua, which packs it
        /// into a struct userdata.
        /// </summary>
        public void PushDecimal(IntPtr L, decimal val)
        {
            PushAny(L, val);
        }

        public void PushAny(IntPtr L, object o)
        {
            KeraLua.Lua lua = KeraLua.Lua.FromIntPtr(L);
            if (o == null)
            {
                lua.PushNil();
                return;
            }
            LuaBase luaBase = o as LuaBase;
            if (luaBase != null)
            {
                luaBase.push(L);
                return;
            }
            LuaFunction function;
            Delegate del = o as Delegate;
            if (del != null && delegateFunctions.TryGetValue(del, out function))
            {
                function.push(L);
                return;
            }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.String:
                    lua.PushString((string)o);
                    return;
                case TypeCode.Boolean:
                    lua.PushBoolean((bool)o);
                    return;
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                    if (!(o is Enum))
                    {
                        lua.PushInteger(Convert.ToInt64(o));
                        return;
                    }
                    break;
                case TypeCode.UInt64:
                    if (!(o is Enum))
                    {
                        lua.PushInteger(unchecked((long)(ulong)o));
                        return;
                    }
                    break;
                case TypeCode.Single:
                case TypeCode.Double:
                    lua.PushNumber(Convert.ToDouble(o));
                    return;
            }
            nlua.Push(o);
            if (lua.Handle != nlua.State.Handle)
            {
                nlua.State.XMove(lua, 1);
            }
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            object o = GetObject(L, index, typeof(T));
            v = o == null ? default(T) : (T)o;
        }

        public object GetObject(IntPtr L, int index)
        {
            return GetObject(L, index, typeof(object));
        }

        /// <summary>
        /// Reads the value at index as type: nil gives null, numbers convert to the numeric or
        /// enum type, a function read as a delegate type gives a delegate calling it, a table
        /// read as a struct or class fills a new one from its fields.
        /// </summary>
        public object GetObject(IntPtr L, int index, Type type)
        {
            KeraLua.Lua lua = KeraLua.Lua.FromIntPtr(L);
            index = lua.AbsIndex(index);
            if (type == null)
            {
                type = typeof(object);
            }
            switch (lua.Type(index))
            {
                case KeraLua.LuaType.None:
                case KeraLua.LuaType.Nil:
                    return null;
                case KeraLua.LuaType.Boolean:
                    return convert(lua.ToBoolean(index), type);
                case KeraLua.LuaType.Number:
                    if (lua.IsInteger(index))
                    {
                        return convert(lua.ToInteger(index), type);
                    }
                    return convert(lua.ToNumber(index), type);
                case KeraLua.LuaType.String:
                    return convert(lua.ToString(index, false), type);
                case KeraLua.LuaType.Table:
                    return getTable(lua, index, type);
                case KeraLua.LuaType.Function:
                    lua.PushCopy(index);
                    LuaFunction function = new LuaFunction(lua.Ref(KeraLua.LuaRegistry.Index), luaEnv);
                    if (typeof(Delegate).IsAssignableFrom(type) && type != typeof(Delegate) && type != typeof(MulticastDelegate))
                    {
                        return CreateDelegate(type, function);
                    }
                    return function;
                case KeraLua.LuaType.UserData:
                case KeraLua.LuaType.LightUserData:
                    lua.PushCopy(index);
                    if (lua.Handle != nlua.State.Handle)
                    {
                        lua.XMove(nlua.State, 1);
                    }
                    object o = nlua.Pop();
                    NLua.ProxyType proxy = o as NLua.ProxyType;
                    if (proxy != null && type != typeof(NLua.ProxyType))
                    {
                        return proxy.UnderlyingSystemType;
                    }
                    return convert(o, type);
                default:
                    return null;
            }
        }

        object getTable(KeraLua.Lua lua, int index, Type type)
        {
            if (type.IsAssignableFrom(typeof(LuaTable)) || type.IsAbstract || type.IsInterface
                || type.IsPrimitive || type == typeof(string) || (!type.IsValueType && type.GetConstructor(Type.EmptyTypes) == null))
            {
                lua.PushCopy(index);
                return new LuaTable(lua.Ref(KeraLua.LuaRegistry.Index), luaEnv);
            }
            object target = Activator.CreateInstance(type);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                lua.GetField(index, field.Name);
                object value = GetObject(lua.Handle, -1, field.FieldType);
                lua.Pop(1);
                if (value != null)
                {
                    field.SetValue(target, value);
                }
            }
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanWrite || property.GetIndexParameters().Length != 0)
                {
                    continue;
                }
                lua.GetField(index, property.Name);
                object value = GetObject(lua.Handle, -1, property.PropertyType);
                lua.Pop(1);
                if (value != null)
                {
                    property.SetValue(target, value);
                }
            }
            return target;
        }

        static object convert(object value, Type type)
        {
            if (value == null || type == typeof(object) || type.IsInstanceOfType(value))
            {
                return value;
            }
            Type underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
            {
                type = underlying;
                if (type.IsInstanceOfType(value))
                {
                    return value;
                }
            }
            try
            {
                if (type.IsEnum)
                {
                    string name = value as string;
                    if (name != null)
                    {
                        return Enum.Parse(type, name);
                    }
                    if (value is IConvertible)
                    {
                        return Enum.ToObject(type, Convert.ToInt64(value, CultureInfo.InvariantCulture));
                    }
                }
                else if ((type.IsPrimitive || type == typeof(decimal) || type == typeof(string)) && value is IConvertible)
                {
                    return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                }
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }
            catch (InvalidCastException)
            {
            }
            catch (ArgumentException)
            {
            }
            // Left as it is: the caller's cast reports a value of the wrong type.
            return value;
        }

        /// <summary>
        /// A delegate of delegateType whose call runs the Lua function with the call's arguments
        /// and returns its first result as the delegate's return type.
        /// </summary>
        internal Delegate CreateDelegate(Type delegateType, LuaFunction function)
        {
            MethodInfo invoke = delegateType.GetMethod("Invoke");
            ParameterExpression[] parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression args = Expression.NewArrayInit(typeof(object), parameters.Select(p => (Expression)Expression.Convert(p, typeof(object))));
            MethodInfo call = typeof(LuaFunction).GetMethod("invokeForDelegate", BindingFlags.NonPublic | BindingFlags.Instance);
            Expression body = Expression.Call(Expression.Constant(function), call, args, Expression.Constant(invoke.ReturnType, typeof(Type)));
            if (invoke.ReturnType != typeof(void))
            {
                body = Expression.Convert(body, invoke.ReturnType);
            }
            Delegate del = Expression.Lambda(delegateType, body, parameters).Compile();
            delegateFunctions.AddOrUpdate(del, function);
            return del;
        }
    }
}
