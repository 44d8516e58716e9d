using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// The game's Android activity (channel id, emulator check, advertising id, installed apps,
    /// app market). On this device stand-in its calls answer empty values.
    /// </summary>
    public static class UnityActivity
    {
        private static AndroidJavaObject _current;

        public static AndroidJavaObject current
        {
            get
            {
                if (_current == null)
                {
                    AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    _current = player.GetStatic<AndroidJavaObject>("currentActivity");
                    if (_current == null)
                    {
                        _current = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
                    }
                }
                return _current;
            }
        }
    }
}
