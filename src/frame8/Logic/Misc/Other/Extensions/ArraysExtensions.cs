using System;

namespace frame8.Logic.Misc.Other.Extensions
{
    /// <summary>
    /// Some extension methods for arrays.
    /// </summary>
    public static class ArraysExtensions
    {
        /// <summary>
        /// Returns true if the value of all of the <paramref name="arr"/> elements are between the value of the respective elements of the <paramref name="minInclusive"/> and <paramref name="maxInclusive"/>.
        /// Useful for comparing two Vector(4) with another 2 of the same type in a potentially compact way, e.g: v4.GetValues().IsBetween(p0.GetValues(), p1.GetValues())
        /// This assumes all elements have the same dimmension
        /// </summary>
        public static bool IsBetween(this float[] arr, float[] minInclusive, float[] maxInclusive)
        {
            // Loops over arr.Length only, so both bound arrays must be at least that long. An
            // empty arr returns true.
            for (int i = 0; i < arr.Length; i++)
                if (arr[i] < minInclusive[i] || arr[i] > maxInclusive[i])
                    return false;
            return true;
        }


        /// <summary>
        /// Returns a new array of the same length as <paramref name="arr"/>, with all its elements rotated towards the end of array by <paramref name="rotateAmount"/>.<para/>
        /// If <paramref name="rotateAmount"/> is negative, rotation will be performed in the opposite direction.<para/>
        /// Pick a value between <b>-(Length of <paramref name="arr"/>)</b> and <b>(Length of <paramref name="arr"/>) - 1</b>.
        /// <para/>
        /// E.g: [0, 1, 2, 3, 4].GetRotatedArray(2) returns [3, 4, 0, 1, 2]
        /// <para/>
        /// E.g: [0, 1, 2, 3, 4].GetRotatedArray(1) returns [4, 0, 1, 2, 3]
        /// <para/>
        /// E.g: [0, 1, 2, 3, 4].GetRotatedArray(-2) returns [2, 3, 4, 0, 1]
        /// <para/>
        /// E.g: [0, 1, 2, 3, 4].GetRotatedArray(-1) returns [1, 2, 3, 4, 0]
        /// </summary>
        public static T[] GetRotatedArray<T>(this T[] arr, int rotateAmount)
        {
            // Always allocates. Use the overload that takes a result array to reuse a buffer.
            var arr2 = new T[arr.Length];
            GetRotatedArray<T>(arr, arr2, rotateAmount);
            return arr2;
        }


        /// <summary>
        /// Rotates the elements of the given array by the given amount, and stores the result in <paramref name="result"/>.<para/>
        /// Functionality is exactly the same as <see cref="GetRotatedArray{T}(T[], int)"/>, but this version can be used to avoid new allocations.
        /// </summary>
        public static void GetRotatedArray<T>(this T[] arr, T[] result, int rotateAmount)
        {
            // result must be at least len long. The copies write into it and never read it, so arr
            // and result should be different arrays.
            int len = arr.Length;
            if (rotateAmount == 0)
            {
                // No rotation, result will be the same
                Array.Copy(arr, result, len);
                return;
            }

            // A left rotation by k is the same as a right rotation by len - k. For example, with
            // len 5, -2 becomes 3.
            if (rotateAmount < 0)
                // if rotation amount is negative, rotate left
                rotateAmount += len;

            // After the adjustment the amount must be below len. For example, 5 on a 5-element
            // array throws.
            if (Math.Abs(rotateAmount) >= len)
                throw new InvalidOperationException();

            // c1 (from index 0 to len - rotateAmount)
            // c2 (from index len - rotateAmount to len - 1)

            int c1_len = len - rotateAmount;
            // Worked example with len 5 and amount 3: c1_len is 2, so arr[0..1] goes to
            // result[3..4] and arr[2..4] goes to result[0..2], giving [2,3,4,0,1].
            int c2_len = rotateAmount;
            // c1 is the new c2
            Array.Copy(arr, 0, result, rotateAmount, c1_len);
            // c2 is the new c1
            Array.Copy(arr, c1_len, result, 0, c2_len);
        }
    }
}
