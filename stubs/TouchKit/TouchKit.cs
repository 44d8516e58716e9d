// Stand-in for the TouchKit gesture library (TouchKit, TKSwipeRecognizer): recognizers are kept, but with no touch input here no gesture ever fires.
using System;
using System.Collections.Generic;

public enum TKSwipeDirection
{
    Left = 1 << 0,
    Right = 1 << 1,
    Up = 1 << 2,
    Down = 1 << 3,
    Horizontal = Left | Right,
    Vertical = Up | Down,
    All = Horizontal | Vertical,
}

public abstract class TKAbstractGestureRecognizer
{
}

public class TKSwipeRecognizer : TKAbstractGestureRecognizer
{
    public event Action<TKSwipeRecognizer> gestureRecognizedEvent;

    /// <summary>The direction of the last recognized swipe.</summary>
    public TKSwipeDirection completedSwipeDirection { get; private set; }
}

public class TouchKit
{
    private static readonly List<TKAbstractGestureRecognizer> recognizers = new List<TKAbstractGestureRecognizer>();

    public static void addGestureRecognizer(TKAbstractGestureRecognizer recognizer)
    {
        if (recognizer != null && !recognizers.Contains(recognizer))
            recognizers.Add(recognizer);
    }

    public static void removeAllGestureRecognizers()
    {
        recognizers.Clear();
    }
}
