// Stand-in for Unity's UnityEngine.Time (engine not available here): follows the real clock, frame by frame.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        private static Stopwatch s_Clock = Stopwatch.StartNew();
        private static double s_LastFrameReal;
        private static float s_Time;
        private static float s_DeltaTime;
        private static float s_UnscaledTime;
        private static float s_UnscaledDeltaTime;
        private static int s_FrameCount;
        private static float s_TimeScale = 1f;

        public static float time
        {
            get { return s_Time; }
        }

        public static float deltaTime
        {
            get { return s_DeltaTime; }
        }

        public static float unscaledTime
        {
            get { return s_UnscaledTime; }
        }

        public static float unscaledDeltaTime
        {
            get { return s_UnscaledDeltaTime; }
        }

        private const float MaximumDeltaTime = 1f / 3f;

        public static int frameCount
        {
            get { return s_FrameCount; }
        }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = Math.Max(0f, value); }
        }

        public static float realtimeSinceStartup
        {
            get { return (float)s_Clock.Elapsed.TotalSeconds; }
        }

        public static double realtimeSinceStartupAsDouble
        {
            get { return s_Clock.Elapsed.TotalSeconds; }
        }

        internal static void BeginFrame()
        {
            double now = s_Clock.Elapsed.TotalSeconds;
            float real = (float)(now - s_LastFrameReal);
            s_LastFrameReal = now;
            s_UnscaledDeltaTime = Math.Min(real, MaximumDeltaTime);
            s_UnscaledTime = (float)now;
            s_DeltaTime = s_UnscaledDeltaTime * s_TimeScale;
            s_Time += s_DeltaTime;
            s_FrameCount++;
        }

        internal static void ResetClock()
        {
            s_Clock = Stopwatch.StartNew();
            s_LastFrameReal = 0;
            s_Time = 0f;
            s_DeltaTime = 0f;
            s_UnscaledTime = 0f;
            s_UnscaledDeltaTime = 0f;
            s_FrameCount = 0;
            s_TimeScale = 1f;
        }
    }
}
