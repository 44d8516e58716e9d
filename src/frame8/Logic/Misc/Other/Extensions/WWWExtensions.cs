using UnityEngine;

namespace frame8.Logic.Misc.Other.Extensions
{
    /// <summary>
    /// Some extension methods for the legacy <see cref="WWW"/>
    /// </summary>
    public static class WWWExtensions
    {
        /// <summary>
        /// Queries the 'Content-Length' property from the WWW object's response header and returns its 64-bit integer value. If failure, returns -1.
        /// </summary>
        public static long GetContentLengthFromHeader(this WWW www)
        {
            string contentLengthAsStr;
            long downloadSize;
            // A missing header and a non-numeric value both give -1, so callers cannot tell the
            // two cases apart.
            return !www.responseHeaders.TryGetValue("Content-Length", out contentLengthAsStr) || !long.TryParse(contentLengthAsStr, out downloadSize) ? -1 : downloadSize;
        }
    }
}
