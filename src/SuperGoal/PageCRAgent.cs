using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Runs a page's coroutines: BasePage adds it to the page's root object and starts its
    /// coroutines on it, so they stop when the page's object goes.
    /// </summary>
    public class PageCRAgent : MonoBehaviour
    {
    }
}
