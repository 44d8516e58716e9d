// Stand-in for the DOTween library's shortcut extensions on Transform, RectTransform and Graphic (DG.Tweening; DOTween is not served by any registry here).
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        // ---- any Component: the tweens made on it

        /// <summary>Completes the tweens whose target is this component (their OnComplete fires); answers how many.</summary>
        public static int DOComplete(this Component target, bool withCallbacks = false)
        {
            // withCallbacks is ignored here. In DOTween it only decides whether a Sequence's inner
            // callbacks fire.
            return DOTween.ForTarget(target, t => t.Complete());
        }

        public static int DOPause(this Component target)
        {
            return DOTween.ForTarget(target, t => t.isPlaying = false);
        }

        /// <summary>Kills the tweens whose target is this component, completing them first if asked; answers how many.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.ForTarget(target, t => t.Kill(complete));
        }

        // ---- Transform

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Make(new Tweener(), target, () => target.localScale, v => target.localScale = v, endValue, duration, Lerp);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            return DOTween.Make(new Tweener(), target, () => target.localScale.x, v =>
            {
                Vector3 s = target.localScale;
                s.x = v;
                target.localScale = s;
            }, endValue, duration, Lerp);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return DOTween.Make(new Tweener(), target, () => target.localScale.y, v =>
            {
                Vector3 s = target.localScale;
                s.y = v;
                target.localScale = s;
            }, endValue, duration, Lerp);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            // snapping is accepted and ignored, as in every shortcut of this class that takes it.
            // In DOTween, true rounds each tweened value to whole numbers.
            return DOTween.Make(new Tweener(), target, () => target.localPosition, v => target.localPosition = v, endValue, duration, Lerp);
        }

        /// <summary>Turns the world euler angles to endValue (Fast: the shortest way on each axis).</summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return DOTween.Make(new Tweener(), target, () => target.eulerAngles, v => target.eulerAngles = v, endValue, duration,
                mode == RotateMode.Fast ? (Func<Vector3, Vector3, float, Vector3>)LerpAngles : Lerp);
        }

        public static Tweener DORotateQuaternion(this Transform target, Quaternion endValue, float duration)
        {
            return DOTween.Make(new Tweener(), target, () => target.rotation, v => target.rotation = v, endValue, duration,
                (a, b, f) => Quaternion.Slerp(a, b, f));
        }

        /// <summary>Moves to the world position endValue, hopping numJumps times jumpPower high on the way.</summary>
        public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            int jumps = numJumps < 1 ? 1 : numJumps;
            return DOTween.Make(new Sequence(), target, () => target.position, v => target.position = v, endValue, duration,
                (a, b, f) =>
                {
                    float hop = f * jumps - (float)Math.Floor(f * jumps);
                    Vector3 v = Lerp(a, b, f);
                    v.y += jumpPower * 4f * hop * (1f - hop);
                    return v;
                });
        }

        /// <summary>A scale punch by punch that dies away over duration and ends back at the start scale.</summary>
        public static Tweener DOPulse(this Transform target, Vector3 punch, float duration, int vibrato, float elasticity)
        {
            int swings = vibrato < 1 ? 1 : vibrato;
            return DOTween.Make(new Tweener(), target, () => target.localScale, v => target.localScale = v, Vector3.zero, duration,
                (a, b, f) => a + punch * ((float)Math.Sin(f * Math.PI * swings) * (1f - f)),
                (start, end) => start);
        }

        // ---- RectTransform

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return DOTween.Make(new Tweener(), target, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration, Lerp);
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return DOTween.Make(new Tweener(), target, () => target.anchoredPosition.x, v =>
            {
                Vector2 p = target.anchoredPosition;
                p.x = v;
                target.anchoredPosition = p;
            }, endValue, duration, Lerp);
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return DOTween.Make(new Tweener(), target, () => target.anchoredPosition.y, v =>
            {
                Vector2 p = target.anchoredPosition;
                p.y = v;
                target.anchoredPosition = p;
            }, endValue, duration, Lerp);
        }

        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return DOTween.Make(new Tweener(), target, () => target.sizeDelta, v => target.sizeDelta = v, endValue, duration, Lerp);
        }

        // ---- Graphic (Text, Image...)

        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        {
            return DOTween.Make(new Tweener(), target, () => target.color, v => target.color = v, endValue, duration, Lerp);
        }

        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return DOTween.Make(new Tweener(), target, () => target.color.a, v =>
            {
                Color c = target.color;
                c.a = v;
                target.color = c;
            }, endValue, duration, Lerp);
        }

        // ---- value steps (unclamped: incremental loops go past 1)

        internal static float Lerp(float a, float b, float f)
        {
            return a + (b - a) * f;
        }

        internal static Vector2 Lerp(Vector2 a, Vector2 b, float f)
        {
            return new Vector2(Lerp(a.x, b.x, f), Lerp(a.y, b.y, f));
        }

        internal static Vector3 Lerp(Vector3 a, Vector3 b, float f)
        {
            return new Vector3(Lerp(a.x, b.x, f), Lerp(a.y, b.y, f), Lerp(a.z, b.z, f));
        }

        internal static Color Lerp(Color a, Color b, float f)
        {
            return new Color(Lerp(a.r, b.r, f), Lerp(a.g, b.g, f), Lerp(a.b, b.b, f), Lerp(a.a, b.a, f));
        }

        /// <summary>Euler angles the shortest way round on each axis.</summary>
        internal static Vector3 LerpAngles(Vector3 a, Vector3 b, float f)
        {
            return new Vector3(a.x + DeltaAngle(a.x, b.x) * f, a.y + DeltaAngle(a.y, b.y) * f, a.z + DeltaAngle(a.z, b.z) * f);
        }

        static float DeltaAngle(float from, float to)
        {
            float d = (to - from) % 360f;
            if (d > 180f)
            {
                d -= 360f;
            }
            else if (d < -180f)
            {
                d += 360f;
            }
            return d;
        }
    }
}
