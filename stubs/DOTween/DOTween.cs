// Stand-in for the DOTween library's DOTween class and its frame driver (DG.Tweening; DOTween is not served by any registry here).
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static DOTweenComponent driver;

        /// <summary>Tweens an int from the getter's value to endValue; the setter gets every step.</summary>
        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return Make(new Tweener(), null, () => getter(), v => setter(v), endValue, duration,
                (a, b, f) => (int)Math.Round(a + (b - a) * (double)f));
        }

        /// <summary>Plays every paused tween; answers how many were set playing.</summary>
        public static int PlayAll()
        {
            int count = 0;
            foreach (Tween t in tweens.ToArray())
            {
                if (t.active && !t.isPlaying)
                {
                    t.Play();
                    if (t.isPlaying)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Sets up a tween of one value: start read when it starts (after its delay), end exact at progress 1.
        /// adjustEnd, if given, turns (start, end) into the end to reach (shortest-way rotation, punches).
        /// </summary>
        internal static T Make<T, V>(T tween, object target, Func<V> get, Action<V> set, V endValue, float duration,
            Func<V, V, float, V> lerp, Func<V, V, V> adjustEnd = null) where T : Tween
        {
            V start = default(V);
            V end = endValue;
            tween.target = target;
            tween.duration = duration < 0f ? 0f : duration;
            tween.capture = () =>
            {
                start = get();
                if (adjustEnd != null)
                {
                    end = adjustEnd(start, end);
                }
            };
            tween.apply = f => set(f == 1f ? end : f == 0f ? start : lerp(start, end, f));
            tween.from = () =>
            {
                V current = get();
                start = end;
                end = current;
                tween.started = true;
                set(start);
            };
            Add(tween);
            return tween;
        }

        internal static int ForTarget(object target, Action<Tween> action)
        {
            int count = 0;
            foreach (Tween t in tweens.ToArray())
            {
                if (t.active && ReferenceEquals(t.target, target))
                {
                    action(t);
                    count++;
                }
            }
            return count;
        }

        internal static void Add(Tween tween)
        {
            if (driver == null)
            {
                // None yet, or the engine destroyed it (EngineHost.Reset): the old tweens went with it.
                tweens.Clear();
                GameObject go = new GameObject("[DOTween]");
                driver = go.AddComponent<DOTweenComponent>();
            }
            tweens.Add(tween);
        }

        internal static void Step(float dt)
        {
            foreach (Tween t in tweens.ToArray())
            {
                try
                {
                    t.Update(dt);
                }
                catch (Exception e)
                {
                    // A failing callback or a target gone bad: logged, and the other tweens go on.
                    Debug.LogException(e);
                    t.Kill();
                }
            }
            tweens.RemoveAll(t => !t.active);
        }

        internal static void Dropped(DOTweenComponent component)
        {
            if (ReferenceEquals(driver, component))
            {
                tweens.Clear();
                driver = null;
            }
        }

        internal static Coroutine WaitFor(Tween t)
        {
            if (driver == null)
            {
                return null;
            }
            return driver.StartCoroutine(WaitRoutine(t));
        }

        static IEnumerator WaitRoutine(Tween t)
        {
            while (t.active && !t.isComplete)
            {
                yield return null;
            }
        }
    }
}

namespace DG.Tweening.Core
{
    /// <summary>The hidden component whose Update moves every tween by the frame's Time.deltaTime.</summary>
    public sealed class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            DOTween.Step(Time.deltaTime);
        }

        void OnDestroy()
        {
            DOTween.Dropped(this);
        }
    }
}
