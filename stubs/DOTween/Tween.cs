// Stand-in for the DOTween library's Tween, Tweener and Sequence (DG.Tweening; DOTween is not served by any registry here).
using System;

namespace DG.Tweening
{
    /// <summary>
    /// One running value change. Time is kept as "elapsed" in [0, duration * loops] (the delay apart); each frame
    /// the value for that time is set on the target. A tween starts playing when made, reads its start value when
    /// its delay has passed, ends exactly at its end value, then fires OnComplete and, if autoKill, is killed.
    /// </summary>
    public abstract class Tween
    {
        internal object target;
        internal float duration;
        internal float delay;
        internal float delayLeft;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease = Ease.OutQuad;
        internal bool autoKill = true;

        internal bool active = true;
        internal bool isPlaying = true;
        internal bool isBackwards;
        internal bool isComplete;
        internal bool started;
        internal float elapsed;

        internal TweenCallback onComplete;
        internal TweenCallback onKill;

        // Set by the maker: read the start value (once), set the value for a progress f
        // (0 = start, 1 = end; beyond 1 for incremental loops), and swap start and end for From().
        internal Action capture;
        internal Action<float> apply;
        internal Action from;

        internal bool TargetGone
        {
            get
            {
                UnityEngine.Object o = target as UnityEngine.Object;
                return !ReferenceEquals(o, null) && o == null;
            }
        }

        internal void Update(float dt)
        {
            if (!active || !isPlaying)
            {
                return;
            }
            if (TargetGone)
            {
                Kill();
                return;
            }
            if (delayLeft > 0f)
            {
                delayLeft -= dt;
                if (delayLeft > 0f)
                {
                    return;
                }
                dt = -delayLeft;
                delayLeft = 0f;
            }
            EnsureStarted();
            if (isBackwards)
            {
                elapsed -= dt;
                isComplete = false;
                if (elapsed <= 0f)
                {
                    elapsed = 0f;
                    isPlaying = false;
                }
                Render();
                return;
            }
            elapsed += dt;
            if (loops >= 0 && elapsed >= duration * loops)
            {
                elapsed = duration * loops;
                Render();
                Finish();
                return;
            }
            Render();
        }

        internal void EnsureStarted()
        {
            if (!started)
            {
                started = true;
                if (capture != null)
                {
                    capture();
                }
            }
        }

        internal void Render()
        {
            if (apply == null || !started)
            {
                return;
            }
            int count = loops < 1 ? 1 : loops;
            int index;
            float t;
            if (loops >= 0 && elapsed >= duration * loops)
            {
                index = count - 1;
                t = 1f;
            }
            else if (duration <= 0f)
            {
                index = 0;
                t = elapsed > 0f ? 1f : 0f;
            }
            else
            {
                index = (int)Math.Floor(elapsed / duration);
                t = (elapsed - index * duration) / duration;
            }
            if (loopType == LoopType.Yoyo && index % 2 == 1)
            {
                t = 1f - t;
            }
            float eased = Eases.Evaluate(ease, t);
            apply(loopType == LoopType.Incremental ? index + eased : eased);
        }

        void Finish()
        {
            isComplete = true;
            isPlaying = false;
            if (onComplete != null)
            {
                onComplete();
            }
            if (autoKill && isComplete)
            {
                Kill();
            }
        }

        internal void Play()
        {
            if (active && (isBackwards ? elapsed > 0f : !isComplete))
            {
                isPlaying = true;
            }
        }

        internal void PlayForward()
        {
            isBackwards = false;
            Play();
        }

        internal void PlayBackwards()
        {
            isBackwards = true;
            Play();
        }

        internal void Rewind()
        {
            elapsed = 0f;
            isComplete = false;
            isBackwards = false;
            isPlaying = false;
            delayLeft = delay;
            Render();
        }

        internal void Restart()
        {
            if (!active)
            {
                return;
            }
            Rewind();
            isPlaying = true;
        }

        internal void Complete()
        {
            if (!active || isComplete || loops < 0)
            {
                return;
            }
            EnsureStarted();
            delayLeft = 0f;
            isBackwards = false;
            elapsed = duration * loops;
            Render();
            Finish();
        }

        internal void Kill()
        {
            if (!active)
            {
                return;
            }
            active = false;
            isPlaying = false;
            if (onKill != null)
            {
                onKill();
            }
        }
    }

    /// <summary>
    /// Tweener here adds nothing to Tween, unlike DOTween's Tweener, which also offers
    /// ChangeStartValue, ChangeEndValue and ChangeValues.
    /// </summary>
    public class Tweener : Tween
    {
    }

    /// <summary>
    /// Sequence here has no Append, Join, Insert or callbacks of its own, unlike DOTween's
    /// Sequence, which holds nested tweens and runs them on its own timeline.
    /// </summary>
    public sealed class Sequence : Tween
    {
    }

    static class Eases
    {
        internal static float Evaluate(Ease ease, float t)
        {
            if (t <= 0f)
            {
                return 0f;
            }
            if (t >= 1f)
            {
                return 1f;
            }
            switch (ease)
            {
                case Ease.InQuad:
                    return t * t;
                case Ease.OutQuad:
                    return t * (2f - t);
                case Ease.InOutQuad:
                    return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
                case Ease.InCubic:
                    return t * t * t;
                case Ease.OutCubic:
                    return 1f - (1f - t) * (1f - t) * (1f - t);
                case Ease.InQuart:
                    return t * t * t * t;
                case Ease.InOutQuart:
                    return t < 0.5f ? 8f * t * t * t * t : 1f - 8f * (1f - t) * (1f - t) * (1f - t) * (1f - t);
                case Ease.InCirc:
                    return 1f - (float)Math.Sqrt(1f - t * t);
                // Any ease not listed above, such as OutBack, OutBounce or InOutSine, runs linear
                // in this stub, unlike DOTween, which computes each of its eases.
                default:
                    return t;
            }
        }
    }
}
