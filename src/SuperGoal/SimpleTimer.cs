using System;

namespace SuperGoal
{
    /// <summary>
    /// A one-shot countdown driven by its owner's frame update: after ReStartTimer, UpdateTimer adds
    /// the frame's time and TickEvent fires once when the duration is reached.
    /// </summary>
    public class SimpleTimer
    {
        private float _duration;
        private float _elapsed;
        private bool _running;

        public event Action TickEvent;

        public SimpleTimer(float duration)
        {
            _duration = duration;
        }

        public bool IsRunning
        {
            get { return _running; }
        }

        public void ReStartTimer()
        {
            _elapsed = 0f;
            _running = true;
        }

        public void StopTimer()
        {
            _running = false;
            _elapsed = 0f;
        }

        public void UpdateTimer(float deltaTime)
        {
            if (!_running)
            {
                return;
            }
            _elapsed += deltaTime;
            if (_elapsed >= _duration)
            {
                _running = false;
                if (TickEvent != null)
                {
                    TickEvent();
                }
            }
        }
    }
}
