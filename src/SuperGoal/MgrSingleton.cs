using System;
using System.Collections;
using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Base of the managers that live on a GameObject. The first use of <see cref="instance"/> creates a
    /// GameObject named after T and adds the component; a component already set up (the scene's Global)
    /// registers itself through <see cref="_instance"/> in its Awake.
    /// </summary>
    public class MgrSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        protected static T _instance;

        public static T instance
        {
            get
            {
                if (_instance == null)
                {
                    // The object is made inactive so that the component is registered before its
                    // Awake runs (on activation): an Awake that reaches instance gets this one.
                    GameObject go = new GameObject(typeof(T).Name);
                    go.SetActive(false);
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<T>();
                    go.SetActive(true);
                }
                return _instance;
            }
        }

        public static bool HasInstance()
        {
            return _instance != null;
        }

        public virtual void Init()
        {
        }

        /// <summary>
        /// Calls the action after the given seconds, on this manager's coroutines.
        /// </summary>
        public void DelayCall(Action action, float delay = 0f)
        {
            StartCoroutine(_delayCall(action, delay));
        }

        private IEnumerator _delayCall(Action action, float delay)
        {
            yield return new WaitForSeconds(delay);
            if (action != null)
            {
                action();
            }
        }
    }
}
