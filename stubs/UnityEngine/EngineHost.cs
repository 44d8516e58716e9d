// Stand-in for Unity's player loop (engine not available here): the frame loop that host/, tests, DOTween and the
// network stand-ins drive, and the lifecycle bookkeeping of GameObjects and MonoBehaviours.
//
// EngineHost API (the stand-in's own, not Unity's):
//   Post(Action)        thread-safe; the action runs on the main loop at the start of the next frame.
//   Step()              one frame: time, posted actions, pending Awake/Start, Update, coroutines (null, WaitForSeconds,
//                       custom yields, AsyncOperation, Coroutine), Invoke timers, LateUpdate, WaitForEndOfFrame,
//                       end-of-frame Destroy, then the per-frame Input state is cleared.
//   RunFor(seconds)     Step() about 30 times per real second until the time has passed or Application.Quit was called.
//   QuitRequested       set by Application.Quit().
//   Reset()             destroys every object, clears all registries, posted actions, Resources cache, PlayerPrefs
//                       cache, Input, Screen and time, so that a test can start a fresh scene in the same process.
// The host's input: Input.SimulateKeyDown(KeyCode), SimulateMouseButtonDown, SimulateTouch hold for the next Step only.
// Camera.main is the first enabled camera tagged "MainCamera", as in Unity: the scene builder tags its main camera.
// Resources are read from AppContext.BaseDirectory/Resources (see Resources.cs, PrefabLoader.cs for the prefab form).
// Lifecycle as Unity runs it: Awake (then OnEnable) when a component is added to an active object or when its object
// first becomes active; Start before its first Update; OnDisable/OnDestroy; lifecycle methods may be private and are
// found by reflection. Deactivating an object stops the coroutines of its behaviours. Exceptions are logged, the loop goes on.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class EngineHost
    {
        private const float FrameSeconds = 1f / 30f;

        private static int s_NextInstanceId;
        private static readonly List<Transform> s_Roots = new List<Transform>();
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        private static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        private static readonly ConcurrentQueue<Action> s_Posted = new ConcurrentQueue<Action>();
        private static readonly Dictionary<Type, LifeMethods> s_Methods = new Dictionary<Type, LifeMethods>();
        private static volatile bool s_QuitRequested;

        private sealed class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Time;
            public float Repeat;
            public bool Cancelled;
        }

        private sealed class LifeMethods
        {
            public MethodInfo Awake, Start, Update, LateUpdate, OnEnable, OnDisable, OnDestroy;
        }

        public static bool QuitRequested
        {
            get { return s_QuitRequested; }
        }

        internal static void RequestQuit()
        {
            s_QuitRequested = true;
        }

        internal static int NextInstanceId()
        {
            return Interlocked.Increment(ref s_NextInstanceId);
        }

        public static void Post(Action action)
        {
            if (action != null)
            {
                s_Posted.Enqueue(action);
            }
        }

        // ---- the frame ----

        public static void Step()
        {
            // A frame here has no FixedUpdate or physics stage. Unity's player loop can run
            // FixedUpdate before Update in each frame.
            Time.BeginFrame();
            int posted = s_Posted.Count;
            Action a;
            while (posted-- > 0 && s_Posted.TryDequeue(out a))
            {
                Guard(a);
            }
            RunPendingStarts();
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (!mb.m_Destroyed && mb.m_EnableCalled && mb.m_Started)
                {
                    MethodInfo m = Methods(mb.GetType()).Update;
                    if (m != null)
                    {
                        Call(mb, m);
                    }
                }
            }
            RunCoroutines(false);
            RunInvokes();
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (!mb.m_Destroyed && mb.m_EnableCalled && mb.m_Started)
                {
                    MethodInfo m = Methods(mb.GetType()).LateUpdate;
                    if (m != null)
                    {
                        Call(mb, m);
                    }
                }
            }
            RunCoroutines(true);
            // Destroy calls take effect only here, after the WaitForEndOfFrame coroutines have
            // run, so those coroutines still see objects destroyed this frame. Unity destroys them
            // before rendering, which comes before WaitForEndOfFrame.
            RunDestroyQueue();
            Input.EndFrame();
        }

        public static void RunFor(float seconds)
        {
            double end = Time.realtimeSinceStartupAsDouble + seconds;
            do
            {
                double frameStart = Time.realtimeSinceStartupAsDouble;
                Step();
                double now = Time.realtimeSinceStartupAsDouble;
                if (now >= end || s_QuitRequested)
                {
                    break;
                }
                double wait = Math.Min(frameStart + FrameSeconds, end) - now;
                if (wait > 0)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(wait));
                }
            }
            while (!s_QuitRequested && Time.realtimeSinceStartupAsDouble < end);
        }

        public static void Reset()
        {
            // OnDestroy handlers may make new objects (a singleton's instance): destroy those too.
            for (int round = 0; round < 5 && s_Roots.Count > 0; round++)
            {
                foreach (Transform root in s_Roots.ToArray())
                {
                    try
                    {
                        if (!root.m_Destroyed && !root.m_GameObject.m_Destroyed)
                        {
                            DestroyGameObject(root.m_GameObject);
                        }
                        s_Roots.Remove(root);
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
            }
            foreach (Transform root in s_Roots)
            {
                MarkDestroyed(root.m_GameObject);
            }
            foreach (MonoBehaviour mb in s_Behaviours)
            {
                MarkDestroyed(mb.m_GameObject);
            }
            s_Roots.Clear();
            s_Behaviours.Clear();
            s_PendingStart.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_DestroyQueue.Clear();
            Action a;
            while (s_Posted.TryDequeue(out a))
            {
            }
            Resources.ClearCache();
            PlayerPrefs.ClearCache();
            Input.ResetState();
            Screen.ResetState();
            Time.ResetClock();
            s_QuitRequested = false;
        }

        private static void Guard(Action a)
        {
            try
            {
                a();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        private static void RunPendingStarts()
        {
            for (int round = 0; round < 10 && s_PendingStart.Count > 0; round++)
            {
                MonoBehaviour[] list = s_PendingStart.ToArray();
                s_PendingStart.Clear();
                foreach (MonoBehaviour mb in list)
                {
                    if (mb.m_Destroyed || mb.m_Started || !mb.m_EnableCalled)
                    {
                        continue;
                    }
                    mb.m_Started = true;
                    MethodInfo m = Methods(mb.GetType()).Start;
                    if (m == null)
                    {
                        continue;
                    }
                    IEnumerator e = Call(mb, m) as IEnumerator;
                    if (e != null && !mb.m_Destroyed)
                    {
                        StartCoroutine(mb, e, "Start");
                    }
                }
            }
        }

        private static void RunDestroyQueue()
        {
            if (s_DestroyQueue.Count == 0)
            {
                return;
            }
            float now = Time.time;
            KeyValuePair<Object, float>[] list = s_DestroyQueue.ToArray();
            s_DestroyQueue.Clear();
            foreach (KeyValuePair<Object, float> e in list)
            {
                if (e.Value > now)
                {
                    s_DestroyQueue.Add(e);
                    continue;
                }
                try
                {
                    e.Key.DestroyNow();
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                }
            }
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        // ---- scene roots ----

        internal static void AddRoot(Transform t)
        {
            if (!s_Roots.Contains(t))
            {
                s_Roots.Add(t);
            }
        }

        internal static void RemoveRoot(Transform t)
        {
            s_Roots.Remove(t);
        }

        internal static List<Transform> RootList(Transform t)
        {
            return s_Roots.Contains(t) ? s_Roots : null;
        }

        internal static Transform[] Roots()
        {
            return s_Roots.ToArray();
        }

        // Active objects in depth-first order: GameObjects (type GameObject) or components of the type.
        internal static IEnumerable<Object> EnumerateActiveObjects(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (Transform root in s_Roots.ToArray())
            {
                CollectActive(root, type, list);
            }
            return list;
        }

        private static void CollectActive(Transform t, Type type, List<Object> list)
        {
            GameObject go = t.m_GameObject;
            if (go.m_Destroyed || !go.m_ActiveSelf)
            {
                return;
            }
            if (type == typeof(GameObject))
            {
                list.Add(go);
            }
            else
            {
                foreach (Component c in go.m_Components)
                {
                    if (!c.m_Destroyed && type.IsInstanceOfType(c))
                    {
                        list.Add(c);
                    }
                }
            }
            foreach (Transform child in t.m_Children)
            {
                CollectActive(child, type, list);
            }
        }

        // ---- lifecycle ----

        private static LifeMethods Methods(Type type)
        {
            LifeMethods lm;
            if (s_Methods.TryGetValue(type, out lm))
            {
                return lm;
            }
            lm = new LifeMethods
            {
                Awake = FindMethod(type, "Awake", 0),
                Start = FindMethod(type, "Start", 0),
                Update = FindMethod(type, "Update", 0),
                LateUpdate = FindMethod(type, "LateUpdate", 0),
                OnEnable = FindMethod(type, "OnEnable", 0),
                OnDisable = FindMethod(type, "OnDisable", 0),
                OnDestroy = FindMethod(type, "OnDestroy", 0)
            };
            s_Methods[type] = lm;
            return lm;
        }

        private static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length == parameters && !m.IsGenericMethodDefinition)
                    {
                        return m;
                    }
                }
            }
            return null;
        }

        private static object Call(MonoBehaviour mb, MethodInfo m)
        {
            return Call(mb, m, null);
        }

        private static object Call(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return null;
        }

        // Calls a method by name (SendMessage, Invoke, StartCoroutine(string)); false when there is none.
        internal static bool CallByName(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = arg == null ? FindMethod(mb.GetType(), name, 0) : null;
            if (m == null)
            {
                m = FindMethod(mb.GetType(), name, 1);
                if (m == null)
                {
                    m = FindMethod(mb.GetType(), name, 0);
                    if (m == null)
                    {
                        return false;
                    }
                    Call(mb, m);
                    return true;
                }
                Call(mb, m, new object[] { arg });
                return true;
            }
            Call(mb, m);
            return true;
        }

        internal static object CallMethod(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = arg == null ? FindMethod(mb.GetType(), name, 0) : FindMethod(mb.GetType(), name, 1);
            if (m == null)
            {
                m = FindMethod(mb.GetType(), name, arg == null ? 1 : 0);
                if (m == null)
                {
                    return null;
                }
                return Call(mb, m, m.GetParameters().Length == 1 ? new object[] { null } : null);
            }
            return Call(mb, m, arg == null ? null : new object[] { arg });
        }

        internal static void AwakeAndEnable(MonoBehaviour mb)
        {
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                s_Behaviours.Add(mb);
                MethodInfo awake = Methods(mb.GetType()).Awake;
                if (awake != null)
                {
                    Call(mb, awake);
                }
            }
            if (mb.m_Destroyed || !mb.m_GameObject.activeInHierarchy)
            {
                return;
            }
            if (mb.m_Enabled && !mb.m_EnableCalled)
            {
                mb.m_EnableCalled = true;
                if (!mb.m_Started)
                {
                    s_PendingStart.Add(mb);
                }
                MethodInfo en = Methods(mb.GetType()).OnEnable;
                if (en != null)
                {
                    Call(mb, en);
                }
            }
        }

        private static void Disable(MonoBehaviour mb)
        {
            if (!mb.m_EnableCalled)
            {
                return;
            }
            mb.m_EnableCalled = false;
            MethodInfo dis = Methods(mb.GetType()).OnDisable;
            if (dis != null)
            {
                Call(mb, dis);
            }
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (mb.m_GameObject == null || !mb.m_GameObject.activeInHierarchy || !mb.m_Awoken)
            {
                return;
            }
            if (mb.m_Enabled)
            {
                AwakeAndEnable(mb);
            }
            else
            {
                Disable(mb);
            }
        }

        // The object has just become active in the hierarchy.
        internal static void Activate(GameObject go)
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            CollectBehaviours(go, list, true);
            foreach (MonoBehaviour mb in list)
            {
                if (!mb.m_Destroyed && mb.m_GameObject.activeInHierarchy)
                {
                    AwakeAndEnable(mb);
                }
            }
        }

        // The object has just stopped being active in the hierarchy.
        internal static void Deactivate(GameObject go)
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            CollectBehaviours(go, list, true);
            foreach (MonoBehaviour mb in list)
            {
                if (mb.m_Destroyed)
                {
                    continue;
                }
                Disable(mb);
                StopAll(mb);
            }
        }

        // The behaviours of go and its children (only the active children when activeOnly).
        private static void CollectBehaviours(GameObject go, List<MonoBehaviour> list, bool activeOnly)
        {
            foreach (Component c in go.m_Components)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_Destroyed)
                {
                    list.Add(mb);
                }
            }
            foreach (Transform child in go.transform.m_Children)
            {
                if (!child.m_GameObject.m_Destroyed && (!activeOnly || child.m_GameObject.m_ActiveSelf))
                {
                    CollectBehaviours(child.m_GameObject, list, activeOnly);
                }
            }
        }

        private static void CollectObjects(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform child in go.transform.m_Children)
            {
                if (!child.m_GameObject.m_Destroyed)
                {
                    CollectObjects(child.m_GameObject, list);
                }
            }
        }

        private static void Forget(MonoBehaviour mb)
        {
            StopAll(mb);
            CancelInvoke(mb, null);
            s_Behaviours.Remove(mb);
        }

        internal static void DestroyComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                Disable(mb);
                if (mb.m_Awoken)
                {
                    MethodInfo od = Methods(mb.GetType()).OnDestroy;
                    if (od != null)
                    {
                        Call(mb, od);
                    }
                }
                Forget(mb);
            }
            c.m_Destroyed = true;
            if (c.m_GameObject != null)
            {
                c.m_GameObject.m_Components.Remove(c);
            }
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.activeInHierarchy)
            {
                Deactivate(go);
            }
            List<GameObject> objects = new List<GameObject>();
            CollectObjects(go, objects);
            foreach (GameObject g in objects)
            {
                foreach (Component c in g.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && !mb.m_Destroyed)
                    {
                        if (mb.m_Awoken)
                        {
                            MethodInfo od = Methods(mb.GetType()).OnDestroy;
                            if (od != null)
                            {
                                Call(mb, od);
                            }
                        }
                        Forget(mb);
                    }
                }
            }
            Transform t = go.transform;
            if (t.m_Parent != null)
            {
                t.m_Parent.m_Children.Remove(t);
            }
            else
            {
                s_Roots.Remove(t);
            }
            foreach (GameObject g in objects)
            {
                g.m_Destroyed = true;
                foreach (Component c in g.m_Components)
                {
                    c.m_Destroyed = true;
                }
            }
        }

        private static void MarkDestroyed(GameObject go)
        {
            if (go == null || go.m_Destroyed)
            {
                return;
            }
            List<GameObject> objects = new List<GameObject>();
            CollectObjects(go, objects);
            foreach (GameObject g in objects)
            {
                g.m_Destroyed = true;
                foreach (Component c in g.m_Components)
                {
                    c.m_Destroyed = true;
                }
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
        {
            if (mb.m_Destroyed || mb.m_GameObject == null || !mb.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine();
            co.m_Owner = mb;
            co.m_Routine = routine;
            co.m_MethodName = methodName;
            co.m_Stack.Push(routine);
            mb.m_Coroutines.Add(co);
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutine(Coroutine co)
        {
            co.m_Done = true;
            if (co.m_Owner != null)
            {
                co.m_Owner.m_Coroutines.Remove(co);
            }
            s_Coroutines.Remove(co);
        }

        private static void StopAll(MonoBehaviour mb)
        {
            if (mb.m_Coroutines.Count == 0)
            {
                return;
            }
            foreach (Coroutine co in mb.m_Coroutines.ToArray())
            {
                StopCoroutine(co);
            }
        }

        private static void Advance(Coroutine co)
        {
            while (!co.m_Done)
            {
                IEnumerator top = co.m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    StopCoroutine(co);
                    return;
                }
                if (co.m_Done)
                {
                    return;
                }
                if (!moved)
                {
                    co.m_Stack.Pop();
                    if (co.m_Stack.Count == 0)
                    {
                        StopCoroutine(co);
                        return;
                    }
                    continue;
                }
                object current = top.Current;
                IEnumerator nested = current as IEnumerator;
                if (nested != null)
                {
                    co.m_Stack.Push(nested);
                    continue;
                }
                co.m_Wait = current;
                WaitForSeconds ws = current as WaitForSeconds;
                if (ws != null)
                {
                    co.m_ResumeTime = Time.time + ws.m_Seconds;
                }
                co.m_ResumeFrame = Time.frameCount + 1;
                return;
            }
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            if (s_Coroutines.Count == 0)
            {
                return;
            }
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done)
                {
                    continue;
                }
                object w = co.m_Wait;
                bool ready;
                if (w is WaitForEndOfFrame)
                {
                    ready = endOfFrame;
                }
                else if (endOfFrame)
                {
                    ready = false;
                }
                else if (w is WaitForSeconds)
                {
                    ready = Time.frameCount >= co.m_ResumeFrame && Time.time >= co.m_ResumeTime;
                }
                else if (w is Coroutine)
                {
                    ready = ((Coroutine)w).m_Done;
                }
                else if (w is AsyncOperation)
                {
                    ready = ((AsyncOperation)w).isDone;
                }
                else
                {
                    ready = Time.frameCount >= co.m_ResumeFrame;
                }
                if (ready)
                {
                    Advance(co);
                }
            }
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour mb, string method, float delay, float repeat)
        {
            s_Invokes.Add(new InvokeEntry { Owner = mb, Method = method, Time = Time.time + delay, Repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour mb, string method)
        {
            foreach (InvokeEntry e in s_Invokes)
            {
                if (e.Owner == (object)mb && (method == null || e.Method == method))
                {
                    e.Cancelled = true;
                }
            }
            s_Invokes.RemoveAll(e => e.Cancelled);
        }

        internal static bool IsInvoking(MonoBehaviour mb, string method)
        {
            foreach (InvokeEntry e in s_Invokes)
            {
                if (!e.Cancelled && e.Owner == (object)mb && (method == null || e.Method == method))
                {
                    return true;
                }
            }
            return false;
        }

        private static void RunInvokes()
        {
            if (s_Invokes.Count == 0)
            {
                return;
            }
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (e.Cancelled || Time.time < e.Time)
                {
                    continue;
                }
                if (e.Owner.m_Destroyed)
                {
                    e.Cancelled = true;
                    continue;
                }
                if (e.Repeat > 0f)
                {
                    e.Time += e.Repeat;
                }
                else
                {
                    e.Cancelled = true;
                }
                if (!CallByName(e.Owner, e.Method, null))
                {
                    Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Method + " couldn't be called.");
                }
            }
            s_Invokes.RemoveAll(x => x.Cancelled);
        }
    }
}
