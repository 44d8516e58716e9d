// Stand-in for Unity's UnityEngine.Object (engine not available here): names, destroy, find, Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal string m_Name = "";
        [NonSerialized] internal bool m_Destroyed;
        [NonSerialized] private int m_InstanceId = EngineHost.NextInstanceId();

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public int GetInstanceID()
        {
            return m_InstanceId;
        }

        // A destroyed object compares equal to null, as in Unity.
        internal static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.m_Destroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x);
            bool yn = IsNull(y);
            if (xn || yn)
            {
                return xn && yn;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNull(exists);
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null && !(other is Object))
            {
                return false;
            }
            return this == o;
        }

        public override int GetHashCode()
        {
            return m_InstanceId;
        }

        public override string ToString()
        {
            return m_Name + " (" + GetType().FullName + ")";
        }

        // Engine-side removal (called at end of frame for Destroy, at once for DestroyImmediate).
        internal virtual void DestroyNow()
        {
            m_Destroyed = true;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj))
            {
                return;
            }
            EngineHost.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj))
            {
                return;
            }
            obj.DestroyNow();
        }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            DestroyImmediate(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // Scenes are never unloaded here; nothing to keep.
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in EngineHost.EnumerateActiveObjects(type))
            {
                return o;
            }
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> list = new List<T>();
            foreach (Object o in EngineHost.EnumerateActiveObjects(typeof(T)))
            {
                list.Add((T)o);
            }
            return list.ToArray();
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            return new List<Object>(EngineHost.EnumerateActiveObjects(type)).ToArray();
        }

        // ---- Instantiate ----

        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original, null, false, null, null);
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return Cloner.Clone(original, parent, false, null, null);
        }

        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            return Cloner.Clone(original, parent, instantiateInWorldSpace, null, null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Cloner.Clone(original, null, true, position, rotation);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            return Cloner.Clone(original, parent, true, position, rotation);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Clone(original, null, false, null, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Cloner.Clone(original, parent, false, null, null);
        }

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return (T)Cloner.Clone(original, parent, worldPositionStays, null, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Cloner.Clone(original, null, true, position, rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Cloner.Clone(original, parent, true, position, rotation);
        }
    }

    // Deep copy of a GameObject tree with its components, as Unity's Instantiate does: serialized fields are copied,
    // references to objects inside the copied tree are remapped to their copies.
    internal static class Cloner
    {
        private const int MaxDepth = 10;
        private static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();
        private static readonly Assembly s_EngineAssembly = typeof(Object).Assembly;

        internal static Object Clone(Object original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation)
        {
            if (Object.IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp == null)
            {
                Object copy = (Object)CloneAsset(original);
                copy.m_Name = original.m_Name + "(Clone)";
                return copy;
            }
            GameObject source = go != null ? go : comp.gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CreateTree(source, map);
            clone.m_Name = source.m_Name + "(Clone)";
            clone.m_Detached = true;
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component)
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
            }
            Transform t = clone.transform;
            if (parent != null)
            {
                t.SetParentInternal(parent, false);
            }
            if (position.HasValue)
            {
                t.position = position.Value;
            }
            if (rotation.HasValue)
            {
                t.rotation = rotation.Value;
            }
            else if (parent != null && worldPositionStays)
            {
                t.position = source.transform.position;
                t.rotation = source.transform.rotation;
            }
            clone.m_Detached = false;
            if (parent == null)
            {
                EngineHost.AddRoot(t);
            }
            if (clone.activeInHierarchy)
            {
                EngineHost.Activate(clone);
            }
            return go != null ? (Object)clone : map[comp];
        }

        private static GameObject CreateTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject clone = new GameObject(source.m_Name, source.transform is RectTransform, true);
            clone.m_ActiveSelf = source.m_ActiveSelf;
            clone.m_Tag = source.m_Tag;
            clone.layer = source.layer;
            map[source] = clone;
            map[source.transform] = clone.transform;
            foreach (Component c in source.m_Components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component nc = (Component)CreateInstance(c.GetType());
                clone.AttachComponent(nc);
                map[c] = nc;
            }
            foreach (Transform child in source.transform.m_Children)
            {
                if (child.gameObject.m_Destroyed)
                {
                    continue;
                }
                GameObject cc = CreateTree(child.gameObject, map);
                cc.transform.SetParentInternal(clone.transform, false);
            }
            return clone;
        }

        private static object CreateInstance(Type type)
        {
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor != null)
            {
                return ctor.Invoke(null);
            }
            return RuntimeHelpers.GetUninitializedObject(type);
        }

        private static object CloneAsset(Object original)
        {
            MethodInfo mc = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
            Object copy = (Object)mc.Invoke(original, null);
            typeof(Object).GetField("m_InstanceId", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(copy, EngineHost.NextInstanceId());
            return copy;
        }

        // Fields Unity would serialize: engine types keep all their fields but [NonSerialized] ones; the program's
        // types keep public and [SerializeField] fields that are not [NonSerialized].
        internal static FieldInfo[] SerializedFields(Type type)
        {
            FieldInfo[] result;
            lock (s_Fields)
            {
                if (s_Fields.TryGetValue(type, out result))
                {
                    return result;
                }
            }
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || f.IsLiteral)
                    {
                        continue;
                    }
                    bool engine = t.Assembly == s_EngineAssembly;
                    if (!engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), true))
                    {
                        continue;
                    }
                    if (f.Name.Contains("k__BackingField") && !engine)
                    {
                        continue;
                    }
                    list.Add(f);
                }
            }
            result = list.ToArray();
            lock (s_Fields)
            {
                s_Fields[type] = result;
            }
            return result;
        }

        private static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            CopyFields(from, to, map, 0);
        }

        private static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo f in SerializedFields(from.GetType()))
            {
                object value = f.GetValue(from);
                bool ok;
                object copy = CopyValue(value, f.FieldType, map, depth, out ok);
                if (ok)
                {
                    f.SetValue(to, copy);
                }
            }
        }

        internal static bool IsSerializableType(Type type)
        {
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal))
            {
                return true;
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                return true;
            }
            if (typeof(Delegate).IsAssignableFrom(type))
            {
                return false;
            }
            if (type.IsValueType)
            {
                return true;
            }
            if (type.IsArray)
            {
                return type.GetArrayRank() == 1 && IsSerializableType(type.GetElementType());
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return IsSerializableType(type.GetGenericArguments()[0]);
            }
            if (type.IsAbstract || type.IsInterface || type.Assembly == typeof(object).Assembly)
            {
                return false;
            }
            return type.IsDefined(typeof(SerializableAttribute), false);
        }

        private static object CopyValue(object value, Type declared, Dictionary<Object, Object> map, int depth, out bool ok)
        {
            ok = IsSerializableType(declared);
            if (!ok)
            {
                return null;
            }
            if (value == null)
            {
                return null;
            }
            Object uo = value as Object;
            if (uo != null)
            {
                Object mapped;
                if (map.TryGetValue(uo, out mapped))
                {
                    return mapped;
                }
                return uo;
            }
            Type type = value.GetType();
            if (type.IsValueType || type == typeof(string))
            {
                return value;
            }
            if (depth >= MaxDepth)
            {
                ok = false;
                return null;
            }
            if (type.IsArray)
            {
                Array src = (Array)value;
                Type et = type.GetElementType();
                Array dst = Array.CreateInstance(et, src.Length);
                for (int i = 0; i < src.Length; i++)
                {
                    bool eok;
                    object e = CopyValue(src.GetValue(i), et, map, depth + 1, out eok);
                    if (eok)
                    {
                        dst.SetValue(e, i);
                    }
                }
                return dst;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList src = (IList)value;
                Type et = type.GetGenericArguments()[0];
                IList dst = (IList)Activator.CreateInstance(type);
                foreach (object item in src)
                {
                    bool eok;
                    object e = CopyValue(item, et, map, depth + 1, out eok);
                    if (eok)
                    {
                        dst.Add(e);
                    }
                }
                return dst;
            }
            if (!IsSerializableType(type))
            {
                ok = false;
                return null;
            }
            object obj = CreateInstance(type);
            CopyFields(value, obj, map, depth + 1);
            return obj;
        }
    }
}
