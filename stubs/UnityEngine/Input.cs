// Stand-in for Unity's UnityEngine.Input (engine not available here): keys, mouse and touches come from the host,
// which sets them for one frame (SimulateKeyDown, SimulateMouseButtonDown, SimulateTouch); EngineHost.Step clears them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_Up = new HashSet<KeyCode>();
        private static readonly List<Touch> s_Touches = new List<Touch>();
        private static Vector3 s_MousePosition;

        // The key goes down this frame, is held during it and released at its end.
        public static void SimulateKeyDown(KeyCode key)
        {
            s_Down.Add(key);
            s_Held.Add(key);
        }

        public static void SimulateMouseButtonDown(int button, Vector2 position)
        {
            s_MousePosition = position;
            SimulateKeyDown(KeyCode.Mouse0 + button);
        }

        public static void SimulateTouch(Touch touch)
        {
            s_Touches.Add(touch);
            s_MousePosition = touch.position;
        }

        internal static void EndFrame()
        {
            // A simulated key is released at the end of the frame it went down, so GetKey is true
            // for that one frame only; in Unity it stays true until the key is actually released.
            foreach (KeyCode k in s_Down)
            {
                s_Held.Remove(k);
            }
            s_Up.Clear();
            s_Up.UnionWith(s_Down);
            s_Down.Clear();
            s_Touches.Clear();
        }

        internal static void ResetState()
        {
            s_Down.Clear();
            s_Held.Clear();
            s_Up.Clear();
            s_Touches.Clear();
            s_MousePosition = Vector3.zero;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return s_Down.Contains(key);
        }

        public static bool GetKey(KeyCode key)
        {
            return s_Held.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return s_Up.Contains(key);
        }

        public static bool anyKey
        {
            get { return s_Held.Count > 0; }
        }

        public static bool GetMouseButtonDown(int button)
        {
            return s_Down.Contains(KeyCode.Mouse0 + button);
        }

        public static bool GetMouseButton(int button)
        {
            return s_Held.Contains(KeyCode.Mouse0 + button);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return s_Up.Contains(KeyCode.Mouse0 + button);
        }

        public static Vector3 mousePosition
        {
            get { return s_MousePosition; }
        }

        public static int touchCount
        {
            get { return s_Touches.Count; }
        }

        public static Touch GetTouch(int index)
        {
            return s_Touches[index];
        }

        public static Touch[] touches
        {
            get { return s_Touches.ToArray(); }
        }
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        A = 97,
        Home = 278,
        Menu = 319,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325
    }
}
