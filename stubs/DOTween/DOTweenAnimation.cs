// Stand-in for DOTween Pro's DOTweenAnimation component (DG.Tweening; DOTween is not served by any registry here).
using System;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// One tween of its own GameObject, described by its fields (a prefab sets them). The tween is made at Awake
    /// (playing if autoPlay) or by the first DOPlay/DORestart/DOPlayForward; each DO* call acts on this component's
    /// tween. With autoKill the tween is dropped when it completes, and the next DOPlay/DORestart makes a new one
    /// (one that is played forward and backwards needs autoKill=false, as in DOTween).
    /// </summary>
    public class DOTweenAnimation : MonoBehaviour
    {
        public DOTweenAnimationType animationType;
        public float duration = 1f;
        public float delay;
        public Ease easeType = Ease.OutQuad;
        public AnimationCurve easeCurve; // read by pages and handed to SetEase; the component itself eases by easeType
        public int loops = 1;
        public LoopType loopType = LoopType.Restart;
        public string id = "";
        public bool isFrom;
        public bool autoPlay = true;
        public bool autoKill = true;
        public Vector3 endValueV3;
        public Vector2 endValueV2;
        public float endValueFloat;
        public Color endValueColor = new Color(1f, 1f, 1f, 1f);
        public UnityEvent onComplete = new UnityEvent();

        [NonSerialized]
        public Tween tween;

        void Awake()
        {
            if (tween == null)
            {
                CreateTween(autoPlay);
            }
        }

        void OnDestroy()
        {
            if (tween != null)
            {
                tween.Kill();
            }
        }

        public void DOPlay()
        {
            Made().Play();
        }

        public void DOPlayForward()
        {
            Made().PlayForward();
        }

        public void DOPlayBackwards()
        {
            if (tween != null)
            {
                tween.PlayBackwards();
            }
        }

        public void DOPause()
        {
            if (tween != null)
            {
                tween.isPlaying = false;
            }
        }

        /// <summary>
        /// fromHere is ignored, so the tween always restarts from the start it captured. DOTween
        /// Pro instead re-evaluates the tween from the current position when fromHere is true.
        /// </summary>
        public void DORestart(bool fromHere = false)
        {
            Made().Restart();
        }

        public void DORewind()
        {
            if (tween != null)
            {
                tween.Rewind();
            }
        }

        public void DOComplete()
        {
            if (tween != null)
            {
                tween.Complete();
            }
        }

        Tween Made()
        {
            if (tween == null)
            {
                CreateTween(false);
            }
            return tween;
        }

        void CreateTween(bool play)
        {
            Transform tr = transform;
            RectTransform rt = tr as RectTransform;
            if (rt == null)
            {
                rt = GetComponent<RectTransform>();
            }
            Tweener t;
            switch (animationType)
            {
                case DOTweenAnimationType.Move:
                    if (rt != null)
                    {
                        t = rt.DOAnchorPos(endValueV3, duration);
                    }
                    else
                    {
                        t = DOTween.Make(new Tweener(), tr, () => tr.position, v => tr.position = v, endValueV3, duration, ShortcutExtensions.Lerp);
                    }
                    break;
                case DOTweenAnimationType.LocalMove:
                    t = tr.DOLocalMove(endValueV3, duration);
                    break;
                case DOTweenAnimationType.Rotate:
                    t = tr.DORotate(endValueV3, duration);
                    break;
                case DOTweenAnimationType.LocalRotate:
                    t = DOTween.Make(new Tweener(), tr, () => tr.localEulerAngles, v => tr.localEulerAngles = v, endValueV3, duration,
                        ShortcutExtensions.LerpAngles);
                    break;
                case DOTweenAnimationType.Scale:
                    t = tr.DOScale(endValueV3, duration);
                    break;
                // Color and Fade act only on a Graphic, or on a CanvasGroup for Fade. On any other
                // component the tween runs its timing and callbacks but changes nothing, while
                // DOTween Pro also tweens SpriteRenderer and Renderer colors.
                case DOTweenAnimationType.Color:
                    t = FindGraphic() != null ? FindGraphic().DOColor(endValueColor, duration) : Idle();
                    break;
                case DOTweenAnimationType.Fade:
                    CanvasGroup group = GetComponent<CanvasGroup>();
                    if (group != null)
                    {
                        t = DOTween.Make(new Tweener(), group, () => group.alpha, v => group.alpha = v, endValueFloat, duration, ShortcutExtensions.Lerp);
                    }
                    else
                    {
                        t = FindGraphic() != null ? FindGraphic().DOFade(endValueFloat, duration) : Idle();
                    }
                    break;
                case DOTweenAnimationType.UIWidthHeight:
                    t = rt != null ? rt.DOSizeDelta(endValueV2, duration) : Idle();
                    break;
                default:
                    t = Idle();
                    break;
            }
            t.target = this;
            t.SetDelay(delay).SetLoops(loops, loopType).SetAutoKill(autoKill).SetEase(easeType);
            if (isFrom)
            {
                t.From();
            }
            Tween made = t;
            t.onKill = () =>
            {
                if (tween == made)
                {
                    tween = null;
                }
            };
            t.OnComplete(() =>
            {
                if (onComplete != null)
                {
                    onComplete.Invoke();
                }
            });
            if (!play)
            {
                t.Pause();
            }
            tween = t;
        }

        Graphic FindGraphic()
        {
            return GetComponent<Graphic>();
        }

        Tweener Idle()
        {
            return DOTween.Make(new Tweener(), this, () => 0f, v => { }, 0f, duration, ShortcutExtensions.Lerp);
        }
    }
}
