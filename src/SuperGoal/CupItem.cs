using System.Collections;
using DG.Tweening;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// One cup of the "Don't Wink" cup-and-coin game (CupCoinPage clones its "panelCuptmp" template
    /// four times). index is the home slot the cup stands on now (CupCoinPage swaps it as the cups
    /// move); hasCoin tells whether the coin lies under it. ShowCoinAnim lifts the cup to show what
    /// is under it and puts it back; the page yields on it.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class CupItem : MonoBehaviour
    {
        /// <summary>
        /// The cup image that is lifted.
        /// </summary>
        [SerializeField]
        private RectTransform cup;
        /// <summary>
        /// The coin under the cup, shown only when hasCoin.
        /// </summary>
        [SerializeField]
        private GameObject coin;
        /// <summary>
        /// How far the cup is lifted, and the seconds it takes up, stays up and takes down.
        /// </summary>
        [SerializeField]
        private float liftHeight = 80f;
        [SerializeField]
        private float liftTime = 0.25f;
        [SerializeField]
        private float stayTime = 0.5f;

        public bool hasCoin;
        public int index;

        /// <summary>
        /// The page places each clone by its anchored position.
        /// </summary>
        public RectTransform rectTransform
        {
            get
            {
                RectTransform rt = transform as RectTransform;
                if (rt == null)
                {
                    rt = gameObject.AddComponent<RectTransform>();
                }
                return rt;
            }
        }

        public void SetHasCoin(bool has)
        {
            hasCoin = has;
            if (coin != null)
            {
                coin.SetActive(has);
            }
        }

        public IEnumerator ShowCoinAnim()
        {
            if (cup == null)
            {
                yield return new WaitForSeconds(liftTime * 2 + stayTime);
                yield break;
            }
            float downY = cup.anchoredPosition.y;
            yield return cup.DOAnchorPosY(downY + liftHeight, liftTime).WaitForCompletion();
            yield return new WaitForSeconds(stayTime);
            yield return cup.DOAnchorPosY(downY, liftTime).WaitForCompletion();
        }
    }
}
