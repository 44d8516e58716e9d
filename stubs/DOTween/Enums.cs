// Stand-in for the DOTween library's enums and callback type (DG.Tweening; DOTween is not served by any registry here).
namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>The eases the project names. An AnimationCurve ease runs linear here.</summary>
    public enum Ease
    {
        Linear,
        InQuad,
        OutQuad,
        InOutQuad,
        InCubic,
        OutCubic,
        InQuart,
        InOutQuart,
        InCirc
    }

    public enum LoopType
    {
        Restart,
        Yoyo,
        Incremental
    }

    /// <summary>Fast takes the shortest way to the end angles; FastBeyond360 goes to them as written (-360 is a full turn).</summary>
    public enum RotateMode
    {
        Fast,
        FastBeyond360
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>What a DOTweenAnimation component tweens on its own GameObject.</summary>
    public enum DOTweenAnimationType
    {
        None,
        Move,
        LocalMove,
        Rotate,
        LocalRotate,
        Scale,
        Color,
        Fade,
        UIWidthHeight
    }
}
