/*
 * Extension methods that return a copy of a Unity vector, bounds or rect with every component set
 * to positive or negative infinity. These types are structs passed by value, so the receiver
 * changes only inside the method and callers must use the result, e.g. v = v.SetToInfinity(). The
 * Bounds versions reuse the Vector3 methods to build one infinite vector and assign it to both
 * size and center.
 */
using UnityEngine;

namespace frame8.Logic.Misc.Other.Extensions
{
    /// <summary>
    /// Some extension methods for setting vectors, bounds and rects to infinity.
    /// </summary>
    public static class StructsInfinityValuesExtensions
    {
        public static Vector2 SetToInfinity(this Vector2 val)
        {
            val.x = val.y = float.PositiveInfinity;
            return val;
        }

        public static Vector2 SetToNegativeInfinity(this Vector2 val)
        {
            val.x = val.y = float.NegativeInfinity;
            return val;
        }

        public static Vector3 SetToInfinity(this Vector3 val)
        {
            val.x = val.y = val.z = float.PositiveInfinity;
            return val;
        }

        public static Vector3 SetToNegativeInfinity(this Vector3 val)
        {
            val.x = val.y = val.z = float.NegativeInfinity;
            return val;
        }

        public static Vector4 SetToInfinity(this Vector4 val)
        {
            val.x = val.y = val.z = val.w = float.PositiveInfinity;
            return val;
        }

        public static Vector4 SetToNegativeInfinity(this Vector4 val)
        {
            val.x = val.y = val.z = val.w = float.NegativeInfinity;
            return val;
        }

        public static Bounds SetToInfinity(this Bounds val)
        {
            // Only the type of val.size matters here, since all its components are overwritten, so
            // the result is the same for any input bounds.
            Vector3 is_ = val.size.SetToInfinity();
            val.size = is_;
            val.center = is_;
            return val;
        }

        public static Bounds SetToNegativeInfinity(this Bounds val)
        {
            // Both size and center end up as (-inf, -inf, -inf).
            Vector3 is_ = val.size.SetToNegativeInfinity();
            val.size = is_;
            val.center = is_;
            return val;
        }

        public static Rect SetToInfinity(this Rect val)
        {
            float inf = float.PositiveInfinity;
            val.x = val.y = val.width = val.height = inf;
            return val;
        }

        public static Rect SetToNegativeInfinity(this Rect val)
        {
            float inf = float.NegativeInfinity;
            val.x = val.y = val.width = val.height = inf;
            return val;
        }
    }
}
