/*
 * Loads the ranking-page sprites once and hands them out by rank. Initialize runs six loaders,
 * each of which returns early when its array or sprite is already set, so repeated calls load
 * nothing new. Four arrays hold three sprites each, loaded from paths numbered 1 to 3, plus two
 * single sprites exposed through properties. The rank getters accept only 1 to 3 and read index
 * ranking - 1, so Initialize must run before them or the arrays are still null.
 */
using System;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class RankingResourcesManager : MgrSingleton<RankingResourcesManager>
    {
        /// <summary>
        /// Returns null until Initialize has loaded it.
        /// </summary>
        public Sprite OtherBackground
        {
            get { return otherBackground; }
        }

        public Sprite OtherHomeRankBG
        {
            get { return otherHomeBG; }
        }

        Sprite[] rankingTopThreeSprite;

        Sprite[] topThreeBackground;

        Sprite otherBackground;

        Sprite[] rankGlorySprites;

        private Sprite[] topThreeHomeBG;
        private Sprite otherHomeBG;

        /// <summary>
        /// Each loader fills only its own field, so their order does not matter.
        /// </summary>
        public void Initialize()
        {
            LoadRankingSprite();
            LoadRankingBackground();
            LoadRankGlory();
            LoadOtherRankingBackground();

            LoadHomeRankBG();
            LoadOtherHomeRankBG();
        }

        /// <summary>
        /// Ranks outside 1..3 throw ArgumentOutOfRangeException; e.g. ranking 2 reads index 1, the
        /// sprite loaded from RankingNum2.
        /// </summary>
        public Sprite GetTopThreeRankingImage(int ranking)
        {
            if (ranking <= 0 || ranking > 3)
            {
                throw new ArgumentOutOfRangeException("ranking");
            }

            return rankingTopThreeSprite[ranking - 1];
        }

        public Sprite GetGloryImg(int ranking)
        {
            if (ranking <= 0 || ranking > 3)
            {
                throw new ArgumentOutOfRangeException("ranking");
            }

            // Same 1..3 rule; ranking 1 gives the sprite from RankingGlory1.
            return rankGlorySprites[ranking - 1];
        }

        public Sprite GetTopThreeBackground(int ranking)
        {
            if (ranking <= 0 || ranking > 3)
            {
                throw new ArgumentOutOfRangeException("ranking");
            }

            return topThreeBackground[ranking - 1];
        }

        public Sprite GetTopThreeHomeBG(int ranking)
        {
            if (ranking <= 0 || ranking > 3)
            {
                throw new ArgumentOutOfRangeException("ranking");
            }

            return topThreeHomeBG[ranking - 1];
        }

        void LoadRankingSprite()
        {
            // A non-empty array counts as loaded even if loadResource gave null for some entries,
            // so those are not retried.
            if (rankingTopThreeSprite != null && rankingTopThreeSprite.Length > 0)
                return;
            rankingTopThreeSprite = new Sprite[3];

            // i runs 0..2 while the path uses i + 1, so slot 0 holds rank 1.
            for (int i = 0; i < 3; i++)
            {
                rankingTopThreeSprite[i] = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Textures/UI/RankingPage/RankingNum{0}", i + 1));
            }
        }

        void LoadRankingBackground()
        {
            if (topThreeBackground != null && topThreeBackground.Length > 0)
                return;
            topThreeBackground = new Sprite[3];

            for (int i = 0; i < 3; i++)
            {
                topThreeBackground[i] = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Textures/UI/RankingPage/RankingNum{0}BG", i + 1));
            }
        }

        void LoadRankGlory()
        {
            if (rankGlorySprites != null && rankGlorySprites.Length > 0)
                return;
            rankGlorySprites = new Sprite[3];

            for (int i = 0; i < 3; i++)
            {
                rankGlorySprites[i] = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Textures/UI/RankingPage/RankingGlory{0}", i + 1));
            }
        }

        void LoadOtherRankingBackground()
        {
            // Unlike the arrays, a null result leaves the field null and the next call tries the
            // load again.
            if (otherBackground == null)
            {
                otherBackground = DRAROVOResourceManager.loadResource<Sprite>("Textures/UI/RankingPage/RankingNumOtherBG");
            }
        }

        private void LoadHomeRankBG()
        {
            if (topThreeHomeBG != null && topThreeHomeBG.Length > 0)
                return;
            topThreeHomeBG = new Sprite[3];

            for (int i = 0; i < 3; i++)
            {
                // E.g. i = 2 loads RankNumHome3BG into slot 2, which GetTopThreeHomeBG(3) returns.
                topThreeHomeBG[i] = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Textures/UI/RankingPage/RankNumHome{0}BG", i + 1));
            }
        }

        private void LoadOtherHomeRankBG()
        {
            if (otherHomeBG == null)
            {
                otherHomeBG = DRAROVOResourceManager.loadResource<Sprite>("Textures/UI/RankingPage/RankNumHomeOtherBG");
            }
        }
    }
}
