/*
 * Moves one UI element from a source point to a destination point over approachTime seconds, then
 * raises onFinish and destroys itself. Init takes each endpoint either as a screen point or as a
 * world point, which it projects through Camera.main. It also picks a random sideways offset.
 * Update places the element on the curve-eased path between the endpoints plus that offset,
 * converting the screen position through UIParticleMan. Update does nothing until Init has
 * succeeded.
 */
using UnityEngine;
using System;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class UIParticle : MonoBehaviour
    {
        #region common exposed
        public event Action onFinish;
        #endregion

        #region tuning
        [Header("Tuning")]
        public AnimationCurve velApplyCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.1f, 1.0f), new Keyframe(1.0f, 0.0f));
        public AnimationCurve approachCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1.0f, 1.0f));
        public float approachTime = 0.6f;
        /// <summary>
        /// This is the radius of the random offset, in screen pixels.
        /// </summary>
        public float spreadFac; // should be within screen space approximately
        #endregion

        Vector2 _vel;
        Vector2 _src;
        Vector2 _dst;
        float _startTime;
        RectTransform _selfRT;
        Camera _camera;
        bool _inUpdate;

        void Awake()
        {
            _selfRT = GetComponent<RectTransform>();
        }
        void Start()
        {
            // Elapsed time is counted from Start, which runs before the element's first Update.
            _startTime = Time.time;
        }

        public void Init(Vector2? screenSrc = null, Vector2? screenDst = null, Vector3? worldSrc = null, Vector3? worldDst = null)
        {
            // Each endpoint needs either its screen form or its world form. When one is missing,
            // the particle finishes at once without moving.
            if (!(screenSrc != null || worldSrc != null) || !(screenDst != null || worldDst != null))
            {
                CustomDebug.DebugLogWarning("Nullable - invalid source or target");
                _finish(); return;
            }
            _vel = UnityEngine.Random.insideUnitCircle * spreadFac;
            // A screen point takes precedence when both forms are given.
            _src = screenSrc != null ? screenSrc.Value : (Vector2)Camera.main.WorldToScreenPoint(worldSrc.Value);
            _dst = screenDst != null ? screenDst.Value : (Vector2)Camera.main.WorldToScreenPoint(worldDst.Value);
            _inUpdate = true;
        }

        void Update()
        {
            if (!_inUpdate) { return; }

            // With approachTime 0.6, at 0.3 s frac is 0.5 and the default linear approachCurve
            // places the element halfway along. Once frac reaches 1, the element finishes.
            var frac = (Time.time - _startTime) / approachTime;
            if (frac >= 1f)
            {
                _finish(); return;
            }

            var toTarget = Vector2.Lerp(_src, _dst, approachCurve.Evaluate(frac));
            var flightDir = Vector2.Lerp(Vector2.zero, _vel, velApplyCurve.Evaluate(frac));
            var finalPos = toTarget + flightDir;
            _selfRT.localPosition = UIParticleMan.instance.screenPosToParticleLocalPos(finalPos);
        }

        void _finish()
        {
            // The position is only set when Init succeeded. When Init failed, it is skipped and
            // onFinish still fires.
            if (_inUpdate)
            {
                _selfRT.localPosition = (Vector2)_dst;
            }
            if (onFinish != null)
            {
                onFinish();
            }
            Destroy(gameObject);
        }
    }
}
