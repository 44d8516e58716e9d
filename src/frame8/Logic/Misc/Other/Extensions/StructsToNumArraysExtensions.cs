/*
 * Extension methods that flatten Unity structs into new float arrays in component order, so they
 * can be compared element by element, for example with IsBetween. Each call allocates a fresh
 * array.
 */
using System;
using UnityEngine;

namespace frame8.Logic.Misc.Other.Extensions
{
    /// <summary>
    /// Some extension methods for structs containing Vector2, Vector3, Vector4, rect or bounds, such as Color and RectOffset.
    /// </summary>
    public static class StructsToNumArraysExtensions
    {
        public static float[] GetValues(this Vector2 val)
        {
            return new float[] { val.x, val.y };
        }

        public static float[] GetValues(this Vector3 val)
        {
            return new float[] { val.x, val.y, val.z };
        }

        public static float[] GetValues(this Vector4 val)
        {
            return new float[] { val.x, val.y, val.z, val.w };
        }

        public static float[] GetValues(this Color val)
        {
            return new float[] { val.r, val.g, val.b, val.a };
        }

        public static float[] GetValues(this Rect val)
        {
            return new float[] { val.x, val.y, val.width, val.height };
        }

        public static float[] GetMinMaxValues(this Bounds val)
        {
            // Grows the 3-element min array to 6 and copies max into indices 3 to 5, giving [minX,
            // minY, minZ, maxX, maxY, maxZ].
            var min = val.min.GetValues();
            Array.Resize(ref min, 6);

            Array.ConstrainedCopy(val.max.GetValues(), 0, min, 3, 3);
            return min;
        }

        public static float[] GetCenterAndSizeValues(this Bounds val)
        {
            // Uses the same layout with center first and size second, e.g. center (1,2,3) and size
            // (4,5,6) give [1,2,3,4,5,6].
            var min = val.center.GetValues();
            Array.Resize(ref min, 6);

            Array.ConstrainedCopy(val.size.GetValues(), 0, min, 3, 3);
            return min;
        }
    }
}
