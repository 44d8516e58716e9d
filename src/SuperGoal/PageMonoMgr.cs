/*
 * Two callback lists are kept and both are walked by Update each frame. Entries of the interval
 * list each carry their own timer. Callbacks may register or remove others while they run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Gives the pages (which are not components) a frame update: RegUpdate calls an action every
    /// frame, RegIntervalCall every given number of seconds.
    /// </summary>
    public class PageMonoMgr : MgrSingleton<PageMonoMgr>
    {
        private class IntervalCall
        {
            public Action action;
            public float interval;
            public float elapsed;
        }

        private List<Action> _updates = new List<Action>();
        private List<IntervalCall> _intervalCalls = new List<IntervalCall>();

        public override void Init()
        {
        }

        public void RegUpdate(Action action)
        {
            // Delegates compare by target and method, so adding the same method of the same object
            // twice keeps one entry.
            if (action != null && !_updates.Contains(action))
            {
                _updates.Add(action);
            }
        }

        public void UnRegUpdate(Action action)
        {
            _updates.Remove(action);
        }

        public void RegIntervalCall(Action action, float interval)
        {
            if (action == null)
            {
                return;
            }
            // Dropping the earlier entry first keeps one timer per action and restarts its count
            // at zero.
            UnRegIntervalCall(action);
            _intervalCalls.Add(new IntervalCall() { action = action, interval = interval, elapsed = 0f });
        }

        public void UnRegIntervalCall(Action action)
        {
            _intervalCalls.RemoveAll(call => call.action == action);
        }

        void Update()
        {
            // Copies, so an action may register or remove actions while it runs.
            Action[] updates = _updates.ToArray();
            for (int i = 0; i < updates.Length; i++)
            {
                // An action removed earlier in this frame is skipped; one added in this frame
                // first runs next frame.
                if (_updates.Contains(updates[i]))
                {
                    updates[i]();
                }
            }

            IntervalCall[] calls = _intervalCalls.ToArray();
            for (int i = 0; i < calls.Length; i++)
            {
                IntervalCall call = calls[i];
                call.elapsed += Time.deltaTime;
                if (call.elapsed >= call.interval && _intervalCalls.Contains(call))
                {
                    // Reset to zero instead of reduced by the interval, so any overshoot is lost.
                    // With interval 1 and 0.3 s frames, it fires at 1.2 s, then 2.4 s. An interval
                    // of zero or less fires every frame.
                    call.elapsed = 0f;
                    call.action();
                }
            }
        }
    }
}
