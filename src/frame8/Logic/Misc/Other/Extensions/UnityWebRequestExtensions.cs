using UnityEngine.Networking;

namespace frame8.Logic.Misc.Other.Extensions
{
    /// <summary>
    /// Some extension methods for <see cref="UnityWebRequest"/>
    /// </summary>
    public static class UnityWebRequestExtensions
    {
        /// <summary>
        /// Queries the 'Content-Length' property from the request's response header and returns its 64-bit integer value. If failure, returns -1.
        /// </summary>
        public static long GetContentLengthFromHeader(this UnityWebRequest www)
        {
            // GetResponseHeader returns null when the header is absent, so that is checked before
            // parsing.
            var contentLengthAsStr = www.GetResponseHeader("Content-Length");

            long downloadSize;
            // -1 means the header is missing or not numeric. A parsed 0 is returned as a real
            // length.
            return contentLengthAsStr == null || !long.TryParse(contentLengthAsStr, out downloadSize) ? -1 : downloadSize;
        }
    }
}
