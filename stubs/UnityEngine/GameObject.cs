// Stand-in for Unity's UnityEngine.GameObject (engine not available here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> m_Components = new List<Component>();
        [NonSerialized] internal bool m_ActiveSelf = true;
        // A root that is not in the scene: a prefab template loaded by Resources, or a copy being built by Instantiate.
        [NonSerialized] internal bool m_Detached;
        [NonSerialized] internal string m_Tag = "Untagged";

        /// <summary>
        /// A plain field with no range check, so any int is stored; Unity's layer property accepts
        /// only 0 to 31 and logs an error for other values.
        /// </summary>
        public int layer;

        public GameObject()
            : this("New Game Object")
        {
        }

        public GameObject(string name)
            : this(name, false, false)
        {
        }

        public GameObject(string name, params Type[] components)
            : this(name, Array.IndexOf(components, typeof(RectTransform)) >= 0, false)
        {
            foreach (Type t in components)
            {
                if (t != typeof(Transform) && t != typeof(RectTransform))
                {
                    AddComponent(t);
                }
            }
        }

        internal GameObject(string name, bool rectTransform, bool detached)
        {
            m_Name = name;
            m_Detached = detached;
            Transform t = rectTransform ? new RectTransform() : new Transform();
            t.m_GameObject = this;
            m_Components.Add(t);
            if (!detached)
            {
                EngineHost.AddRoot(t);
            }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public Transform transform
        {
            get { return (Transform)m_Components[0]; }
        }

        public string tag
        {
            get { return m_Tag; }
            // Any string is stored here, including one that names no defined tag; Unity throws
            // when the tag is not defined in the tag manager.
            set { m_Tag = value; }
        }

        public bool CompareTag(string tag)
        {
            return m_Tag == tag;
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed)
                {
                    return false;
                }
                for (Transform t = transform; t != null; t = t.m_Parent)
                {
                    GameObject go = t.m_GameObject;
                    if (!go.m_ActiveSelf)
                    {
                        return false;
                    }
                    if (t.m_Parent == null && go.m_Detached)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        // Active along its own parents, whether or not its root is in the scene.
        internal bool ActiveInOwnTree
        {
            get
            {
                for (Transform t = transform; t != null; t = t.m_Parent)
                {
                    if (!t.m_GameObject.m_ActiveSelf)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public void SetActive(bool value)
        {
            // A destroyed object is silently ignored in this stub, whereas Unity throws
            // MissingReferenceException when a destroyed GameObject is used.
            if (m_Destroyed || m_ActiveSelf == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            bool now = activeInHierarchy;
            if (!was && now)
            {
                EngineHost.Activate(this);
            }
            else if (was && !now)
            {
                EngineHost.Deactivate(this);
            }
        }

        // ---- components ----

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(RectTransform))
            {
                return UseRectTransform();
            }
            if (componentType == typeof(Transform))
            {
                return transform;
            }
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type req in new Type[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                {
                    if (req != null && GetComponent(req) == null)
                    {
                        AddComponent(req);
                    }
                }
            }
            // A second instance of a DisallowMultipleComponent type gives null here without any
            // message, while Unity also logs an error saying the component is already added.
            if (componentType.IsDefined(typeof(DisallowMultipleComponent), true) && GetComponent(componentType) != null)
            {
                return null;
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            AttachComponent(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && activeInHierarchy)
            {
                EngineHost.AwakeAndEnable(mb);
            }
            return c;
        }

        internal void AttachComponent(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
        }

        // Unity turns the Transform into a RectTransform when a UI component needs one.
        internal RectTransform UseRectTransform()
        {
            Transform old = transform;
            RectTransform rt = old as RectTransform;
            if (rt != null)
            {
                return rt;
            }
            rt = new RectTransform();
            rt.m_GameObject = this;
            rt.TakeOver(old);
            m_Components[0] = rt;
            old.m_Destroyed = true;
            return rt;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && c.GetType().Name == type)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            CollectOwn(typeof(T), list);
            return list.ToArray();
        }

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            CollectOwn(typeof(T), results);
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> list = new List<Component>();
            CollectOwn(type, list);
            return list.ToArray();
        }

        internal void CollectOwn<T>(Type type, List<T> list)
        {
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && type.IsInstanceOfType(c))
                {
                    list.Add((T)(object)c);
                }
            }
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        }

        public Component GetComponentInChildren(Type type)
        {
            return GetComponentInChildren(type, false);
        }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(type, includeInactive, list, true);
            return list.Count > 0 ? list[0] : null;
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            CollectInChildren(typeof(T), includeInactive, list, false);
            return list.ToArray();
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            CollectInChildren(typeof(T), includeInactive, results, false);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(type, includeInactive, list, false);
            return list.ToArray();
        }

        internal void CollectInChildren<T>(Type type, bool includeInactive, List<T> list, bool firstOnly)
        {
            if (!includeInactive && !ActiveInOwnTree)
            {
                return;
            }
            Collect(this, type, includeInactive, list, firstOnly);
        }

        private static bool Collect<T>(GameObject go, Type type, bool includeInactive, List<T> list, bool firstOnly)
        {
            foreach (Component c in go.m_Components)
            {
                if (!c.m_Destroyed && type.IsInstanceOfType(c))
                {
                    list.Add((T)(object)c);
                    if (firstOnly)
                    {
                        return true;
                    }
                }
            }
            foreach (Transform child in go.transform.m_Children)
            {
                GameObject cg = child.m_GameObject;
                if (cg.m_Destroyed || (!includeInactive && !cg.m_ActiveSelf))
                {
                    continue;
                }
                if (Collect(cg, type, includeInactive, list, firstOnly) && firstOnly)
                {
                    return true;
                }
            }
            return false;
        }

        public T GetComponentInParent<T>()
        {
            return (T)(object)GetComponentInParent(typeof(T));
        }

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = transform; t != null; t = t.m_Parent)
            {
                if (!t.m_GameObject.ActiveInOwnTree)
                {
                    continue;
                }
                Component c = t.m_GameObject.GetComponent(type);
                if (c != null)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            List<T> list = new List<T>();
            for (Transform t = transform; t != null; t = t.m_Parent)
            {
                if (includeInactive || t.m_GameObject.ActiveInOwnTree)
                {
                    t.m_GameObject.CollectOwn(typeof(T), list);
                }
            }
            return list.ToArray();
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool found = false;
            foreach (Component c in m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_Destroyed && EngineHost.CallByName(mb, methodName, value))
                {
                    found = true;
                }
            }
            if (!found && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        /// <summary>
        /// The options argument is ignored, so a message with no receiver logs nothing here; Unity
        /// logs an error for that case under RequireReceiver.
        /// </summary>
        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            foreach (MonoBehaviour mb in GetComponentsInChildren<MonoBehaviour>(false))
            {
                EngineHost.CallByName(mb, methodName, parameter);
            }
        }

        // ---- find ----

        // Active objects only; a name with '/' is a path (a leading '/' anchors it at a root).
        public static GameObject Find(string name)
        {
            if (name == null)
            {
                return null;
            }
            bool anchored = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (Transform root in EngineHost.Roots())
            {
                GameObject found = FindIn(root, parts, anchored);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static GameObject FindIn(Transform t, string[] parts, bool anchored)
        {
            GameObject go = t.m_GameObject;
            if (go.m_Destroyed || !go.m_ActiveSelf)
            {
                return null;
            }
            if (go.m_Name == parts[parts.Length - 1] && PathEndsWith(t, parts, anchored))
            {
                return go;
            }
            foreach (Transform child in t.m_Children.ToArray())
            {
                GameObject found = FindIn(child, parts, anchored);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static bool PathEndsWith(Transform t, string[] parts, bool anchored)
        {
            for (int i = parts.Length - 1; i >= 0; i--)
            {
                if (t == null || t.m_GameObject.m_Name != parts[i])
                {
                    return false;
                }
                t = t.m_Parent;
            }
            return !anchored || t == null;
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed)
            {
                return;
            }
            EngineHost.DestroyGameObject(this);
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }
}
