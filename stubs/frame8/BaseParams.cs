// Stand-in for the part of frame8's ScrollRectItemsAdapter that the first commit lacks (BaseParams; src/frame8 holds the rest).
using System;

namespace frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter
{
    /// <summary>
    /// The parameters object of a scroll-rect items adapter. The program only passes it through
    /// (the Lua bridge returns one), so it holds nothing of its own.
    /// </summary>
    [Serializable]
    public class BaseParams
    {
    }
}
