// Stand-in for the Umeng analytics SDK for Unity (Umeng.Analytics, Umeng.GA; not rebuilt): events are dropped, nothing leaves this machine.
namespace Umeng
{
    public class Analytics
    {
        public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
        {
        }

        public static void SetLogEnabled(bool value)
        {
        }

        public static void Event(string eventId)
        {
        }
    }

    /// <summary>
    /// Game analytics: levels are the pages the player enters and leaves.
    /// </summary>
    public class GA : Analytics
    {
        public static void StartLevel(string level)
        {
        }

        public static void FinishLevel(string level)
        {
        }
    }
}
