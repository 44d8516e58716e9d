// Stand-in for the DOTween library's TweenSettingsExtensions and TweenExtensions (DG.Tweening; DOTween is not served by any registry here).
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            if (t != null)
            {
                t.ease = ease;
            }
            return t;
        }

        /// <summary>A curve ease runs linear here (nothing is drawn; the end value is what counts).</summary>
        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween
        {
            if (t != null)
            {
                t.ease = Ease.Linear;
            }
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (t != null)
            {
                t.delay = delay;
                t.delayLeft = delay;
            }
            return t;
        }

        /// <summary>loops -1 runs for ever; 0 counts as 1.</summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            if (t != null)
            {
                t.loops = loops < -1 || loops == 0 ? 1 : loops;
                t.loopType = loopType;
            }
            return t;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween
        {
            if (t != null)
            {
                t.autoKill = autoKillOnCompletion;
            }
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null)
            {
                t.onComplete = action;
            }
            return t;
        }

        /// <summary>The target jumps to the given end value now and tweens back to where it was.</summary>
        public static T From<T>(this T t) where T : Tweener
        {
            if (t != null && t.active && !t.started && t.from != null)
            {
                t.from();
            }
            return t;
        }
    }

    public static class TweenExtensions
    {
        public static T Play<T>(this T t) where T : Tween
        {
            if (t != null)
            {
                t.Play();
            }
            return t;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            if (t != null)
            {
                t.isPlaying = false;
            }
            return t;
        }

        public static void Restart(this Tween t, bool includeDelay = true)
        {
            if (t != null)
            {
                t.Restart();
                if (!includeDelay)
                {
                    t.delayLeft = 0f;
                }
            }
        }

        public static void Kill(this Tween t, bool complete = false)
        {
            if (t != null)
            {
                if (complete)
                {
                    t.Complete();
                }
                t.Kill();
            }
        }

        public static bool IsPlaying(this Tween t)
        {
            return t != null && t.active && t.isPlaying;
        }

        /// <summary>For `yield return`: waits until the tween completes or is killed.</summary>
        public static YieldInstruction WaitForCompletion(this Tween t)
        {
            if (t == null || !t.active)
            {
                return null;
            }
            return DOTween.WaitFor(t);
        }
    }
}
