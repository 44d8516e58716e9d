// Stand-in for the Facebook SDK for Unity (Facebook.Unity.FB; not rebuilt): nothing reaches Facebook.
namespace Facebook.Unity
{
    public static class FB
    {
        /// <summary>There is no Facebook session on this machine, so there is nothing to end.</summary>
        public static void LogOut()
        {
        }
    }
}
