using System;
using System.Collections.Generic;
using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Game-wide event bus. TriggerEvent calls the listeners at once; TriggerEventThread is for the
    /// socket thread and delivers the event on the main loop.
    /// </summary>
    public class EventMgr : MgrSingleton<EventMgr>
    {
        public delegate void EventFunction(GameEvent ge, EventParameter parameter);

        private Dictionary<GameEvent, EventFunction> _listeners = new Dictionary<GameEvent, EventFunction>();

        public override void Init()
        {
        }

        public void AddListener(GameEvent ge, EventFunction func)
        {
            EventFunction current;
            if (_listeners.TryGetValue(ge, out current))
            {
                _listeners[ge] = current + func;
            }
            else
            {
                _listeners[ge] = func;
            }
        }

        public void RemoveListener(GameEvent ge, EventFunction func)
        {
            EventFunction current;
            if (_listeners.TryGetValue(ge, out current))
            {
                current -= func;
                if (current == null)
                {
                    _listeners.Remove(ge);
                }
                else
                {
                    _listeners[ge] = current;
                }
            }
        }

        public void TriggerEvent(GameEvent ge, EventParameter parameter)
        {
            EventFunction current;
            if (_listeners.TryGetValue(ge, out current) && current != null)
            {
                current(ge, parameter);
            }
        }

        /// <summary>
        /// From another thread: the event is queued for the main loop.
        /// </summary>
        public void TriggerEventThread(GameEvent ge, EventParameter parameter)
        {
            EngineHost.Post(() => TriggerEvent(ge, parameter));
        }
    }
}
