/*
 * Holds UI state for the solo match list screens in public fields that other code reads and
 * writes: the active list type, which tab buttons were clicked, and whether a tab-switch animation
 * is playing. InitCurve copies two easing curves out of a GameObject's DOTween animations, and
 * pages reuse them through the read-only curve properties. DisplayPushPages and HidePushPages
 * toggle the inbox page and the rank-change notice page together. The jackpot map records
 * claimability per key, and HasUnclaimedJackpot summarises it. ClearData resets only the list type
 * and the map; the click flags, animation flag and curves keep their values.
 */
using UnityEngine;

namespace SuperGoal
{
    [XLua.HotfixAttribute(XLua.HotfixFlag.Stateless)]
    public class DRAROVOSoloMatchListManager : MgrSingleton<DRAROVOSoloMatchListManager>
    {
        /// <summary>
        /// None is the value at construction and again after ClearData.
        /// </summary>
        public enum SoloMatchListType
        {
            None = 0,
            Hot = 1,
            NotFinished = 2,
            Finished = 3,
            MyGame = 4,
        }

        /// <summary>
        /// 列表类型
        /// </summary>
        public SoloMatchListType listType = SoloMatchListType.None;

        /// <summary>
        /// 是否正在播放单人赛热门，我的比赛，往期比赛页切换的动画
        /// </summary>
        public bool isPlaySwitchTabAnimation = false;

        /// <summary>
        /// 是否点击了火热比赛页进入
        /// </summary>
        public bool isClickedHotBtn = false;
        public bool isClickedNotFinishedBtn = false;
        public bool isClickedFinishedBtn = false;
        public bool isClickedMyGameBtn = false;

        /// <summary>
        /// Stays null until InitCurve finds an animation with the matching id; a later InitCurve
        /// call without a match leaves the earlier curve in place.
        /// </summary>
        AnimationCurve enlargedCurve;
        AnimationCurve cutdownCurve;

        //MatchJacpot
        public AnimationCurve EnlargedCurve
        {
            get { return enlargedCurve; }
        }

        public AnimationCurve CutdownCurve
        {
            get { return cutdownCurve; }
        }

        public void InitCurve(GameObject obj)
        {
            var animations = obj.GetComponents<DG.Tweening.DOTweenAnimation>();

            for (int i = 0; i < animations.Length; i++)
            {
                // Matching is by the animation's id string, so if several components share an id,
                // the last one in GetComponents order wins.
                if (animations[i].id == "elarged")
                {
                    enlargedCurve = animations[i].easeCurve;
                }
                else if (animations[i].id == "cutdown")
                {
                    cutdownCurve = animations[i].easeCurve;
                }
            }
        }

        public void DisplayPushPages()
        {
            MgrSingleton<PageManager>.instance.refreshPage("InboxPage", "showInboxPage");
            MgrSingleton<PageManager>.instance.sendPageMessage("RankChangedNoticePage", "showPage", true);
        }

        public void HidePushPages()
        {
            MgrSingleton<PageManager>.instance.refreshPage("InboxPage", "hideInboxPage");
            MgrSingleton<PageManager>.instance.sendPageMessage("RankChangedNoticePage", "showPage", false);
        }
        //jackpot info action
        public System.Collections.Generic.Dictionary<long, bool> MatchJackpotClaimableMap = new System.Collections.Generic.Dictionary<long, bool>();
        /// <summary>
        /// Returns true at the first true entry; an empty map, or one holding only false values,
        /// gives false.
        /// </summary>
        public bool HasUnclaimedJackpot
        {
            get
            {
                foreach (var item in MatchJackpotClaimableMap)
                {
                    if (item.Value) {
                        return true;
                    }
                }
                return false;
            }
        }
        #region clearData
        /// <summary>
        /// Clearing the map makes HasUnclaimedJackpot false until new entries are added.
        /// </summary>
        public void ClearData()
        {
            listType = SoloMatchListType.None;
            MatchJackpotClaimableMap.Clear();
        }
        #endregion
    }
}
