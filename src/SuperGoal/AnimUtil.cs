using DG.Tweening;
using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Finds tweens set up on a node in its prefab.
    /// </summary>
    public static class AnimUtil
    {
        /// <summary>
        /// The node's DOTweenAnimation with the given id, or null.
        /// </summary>
        public static DOTweenAnimation FindAnim(GameObject go, string id)
        {
            if (go == null)
            {
                return null;
            }
            DOTweenAnimation[] anims = go.GetComponents<DOTweenAnimation>();
            for (int i = 0; i < anims.Length; i++)
            {
                if (anims[i].id == id)
                {
                    return anims[i];
                }
            }
            return null;
        }
    }
}
