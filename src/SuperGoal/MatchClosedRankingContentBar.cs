/*
 * Shows one row of a closed match ranking, choosing the medal icon, avatar frame and nickname
 * label by rank. It also switches between a self-row and an other-player row, and between prize
 * and balance display. The scroll controller fills a Contents object and passes it to
 * refreshContents each time a pooled bar is bound to a row, so every visibility flag is set
 * explicitly on each call to undo whatever the previous row set. Awake sets up the avatar loader,
 * localizes the static labels and wires the claim and share buttons once per instance.
 */
using UnityEngine;
using UnityEngine.UI;
using DRAROVO.GoalOn.Frontend.Protocol;
using DRAROVO.GoalOn;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class MatchClosedRankingContentBar : SVItemBarBase
    {
        [SerializeField]
        private GameObject firstIcon;
        [SerializeField]
        private GameObject secondIcon;
        [SerializeField]
        private GameObject thirdIcon;
        [SerializeField]
        private GameObject otherIcon;
        [SerializeField]
        private GameObject listOutside;
        [SerializeField]
        private GameObject firstAvatarBG;
        [SerializeField]
        private GameObject secondAvatarBG;
        [SerializeField]
        private GameObject thirdAvatarBG;
        [SerializeField]
        private GameObject otherAvatarBG;
        [SerializeField]
        private GameObject selfBackground;
        [SerializeField]
        private GameObject otherBackground;
        [SerializeField]
        private GameObject line;
        [SerializeField]
        private Image userAvatar;
        [SerializeField]
        private Text firstNickName;
        [SerializeField]
        private Text secondNickName;
        [SerializeField]
        private Text thirdNickName;
        [SerializeField]
        private Text otherNickName;
        [SerializeField]
        private Text firstBalance;
        [SerializeField]
        private Text secondBalance;
        [SerializeField]
        private Text thirdBalance;
        [SerializeField]
        private Text otherBalance;
        [SerializeField]
        private Text ranking;
        [SerializeField]
        private Text prize;
        [SerializeField]
        private Text prizeStatus;
        [SerializeField]
        private Button onClaim;
        [SerializeField]
        private Button onShare;
        private UrlImageController _avatarController;

        /// <summary>
        /// Display data for one row. refreshContents reads the profile, the rank, the prize flags,
        /// the balance and the prize text.
        /// </summary>
        public class Contents
        {
            public UserBasicProfile mUserProfile;
            public Sprite mSprite;
            public bool isPrize;
            public bool isClaimed;
            public long mRanking;
            public string mBalance;
            public string mWinRate;
            public string prize;
        }
        protected override void Awake()
        {
            base.Awake();
            // This loader is fetched from the avatar object but is not used elsewhere in this
            // class.
            this._avatarController = UrlImageController.Get(userAvatar.gameObject);
            this._initTexts();

            if (this.onClaim != null)
            {
                // Existing listeners are removed first so the handler is attached exactly once.
                this.onClaim.onClick.RemoveAllListeners();
                this.onClaim.onClick.AddListener(this._onClaim);
            }

            if (this.onShare != null)
            {
                this.onShare.onClick.RemoveAllListeners();
                this.onShare.onClick.AddListener(this._onShare);
            }
        }

        private void _initTexts()
        {
            // Each child Text's current content is treated as a lookup key and replaced with the
            // localized string. This only works once, while the labels still hold their keys.
            Text[] texts = _trans.GetComponentsInChildren<Text>();
            for (int nIdx = 0; nIdx < texts.Length; ++nIdx)
            {
                texts[nIdx].text = LanguageController.GetString(texts[nIdx].text);
            }
        }

        private void _onClaim()
        {
            // The page is created without being shown, its open type is set to Reward, and only
            // then is it pushed, so the page is already configured when it opens.
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<MailBindPage>("BindingPage", false, true);
            MgrSingleton<MailBindPageManager>.instance.SetOpenType(MailBindPageManager.OpenType.Reward);
            MgrSingleton<PageManager>.instance.pushPage("BindingPage");
        }

        private void _onShare()
        {
        }

        public void refreshContents(Contents contents)
        {
            // Ranks 1, 2 and 3 each get their own icon and avatar frame. Any other value,
            // including 0 or a negative rank, falls to the last branch, which shows the generic
            // icon and hides the avatar.
            if (contents.mRanking == 1)
            {
                this.firstIcon.SetActive(true);
                this.secondIcon.SetActive(false);
                this.thirdIcon.SetActive(false);
                this.otherIcon.SetActive(false);
                this.listOutside.SetActive(false);
                this.userAvatar.gameObject.SetActive(true);
                this.firstAvatarBG.SetActive(true);
                this.secondAvatarBG.SetActive(false);
                this.thirdAvatarBG.SetActive(false);
                this.otherAvatarBG.SetActive(false);
                this.firstNickName.gameObject.SetActive(true);
                this.secondNickName.gameObject.SetActive(false);
                this.thirdNickName.gameObject.SetActive(false);
                this.otherNickName.gameObject.SetActive(false);
            }
            else if (contents.mRanking == 2)
            {
                this.firstIcon.SetActive(false);
                this.secondIcon.SetActive(true);
                this.thirdIcon.SetActive(false);
                this.otherIcon.SetActive(false);
                this.listOutside.SetActive(false);
                this.userAvatar.gameObject.SetActive(true);
                this.firstAvatarBG.SetActive(false);
                this.secondAvatarBG.SetActive(true);
                this.thirdAvatarBG.SetActive(false);
                this.otherAvatarBG.SetActive(false);
                this.firstNickName.gameObject.SetActive(false);
                this.secondNickName.gameObject.SetActive(false);
                this.thirdNickName.gameObject.SetActive(false);
                this.otherNickName.gameObject.SetActive(true);
            }
            else if (contents.mRanking == 3)
            {
                this.firstIcon.SetActive(false);
                this.secondIcon.SetActive(false);
                this.thirdIcon.SetActive(true);
                this.otherIcon.SetActive(false);
                this.listOutside.SetActive(false);
                this.userAvatar.gameObject.SetActive(true);
                this.firstAvatarBG.SetActive(false);
                this.secondAvatarBG.SetActive(false);
                this.thirdAvatarBG.SetActive(true);
                this.otherAvatarBG.SetActive(false);
                this.firstNickName.gameObject.SetActive(false);
                this.secondNickName.gameObject.SetActive(false);
                this.thirdNickName.gameObject.SetActive(true);
                this.otherNickName.gameObject.SetActive(false);
            }
            else
            {
                this.firstIcon.SetActive(false);
                this.secondIcon.SetActive(false);
                this.thirdIcon.SetActive(false);
                this.otherIcon.SetActive(true);
                this.listOutside.SetActive(false);
                this.userAvatar.gameObject.SetActive(false);
                this.firstAvatarBG.SetActive(false);
                this.secondAvatarBG.SetActive(false);
                this.thirdAvatarBG.SetActive(false);
                this.otherAvatarBG.SetActive(true);
                this.firstNickName.gameObject.SetActive(false);
                this.secondNickName.gameObject.SetActive(false);
                this.thirdNickName.gameObject.SetActive(false);
                this.otherNickName.gameObject.SetActive(true);
            }

            // A prize row writes only the prize text; otherwise the balance goes into the label
            // that matches the rank. The labels left untouched keep text from whatever row last
            // used this pooled bar.
            if (contents.isPrize == true)
            {
                this.prize.text = contents.prize;
            }
            else
            {
                if (contents.mRanking == 1)
                {
                    this.firstBalance.text = contents.mBalance;
                }
                else if (contents.mRanking == 2)
                {
                    this.secondBalance.text = contents.mBalance;
                }
                else if (contents.mRanking == 3)
                {
                    this.thirdBalance.text = contents.mBalance;
                }
                else
                {
                    this.otherBalance.text = contents.mBalance;
                }
            }

            // The numeric rank is printed only above 3, since ranks 1 to 3 are shown by their
            // medal icons; for example, rank 7 shows "7" and rank 2 shows an empty string.
            if (contents.mRanking > 3)
            {
                this.ranking.text = contents.mRanking.ToString();
            }
            else
            {
                this.ranking.text = string.Empty;
            }

            // The avatar is loaded only when its object is active in the hierarchy. That means
            // ranks 1 to 3, and only while the bar itself is active, which _useItem ensures before
            // calling this method.
            if (this.userAvatar.gameObject.activeInHierarchy == true)
            {
                common.setChatAvatar(this.userAvatar, contents.mUserProfile.AvatarCustomization, contents.mUserProfile.AvatarID);
            }

            if (contents.mUserProfile != null)
            {
                // All four labels get the same name, and the visibility set earlier decides which
                // one is seen.
                this.firstNickName.text = contents.mUserProfile.NickName;
                this.secondNickName.text = contents.mUserProfile.NickName;
                this.thirdNickName.text = contents.mUserProfile.NickName;
                this.otherNickName.text = contents.mUserProfile.NickName;
            }

            // A row counts as the local player's when its user ID equals the current user
            // manager's ID.
            if (contents.mUserProfile.UserID == MgrSingleton<DRAROVOUserManager>.instance.UserID)
            {
                if(contents.isPrize == true)
                {
                    // For the local player's prize row, an unclaimed prize shows the claim button,
                    // and a claimed prize shows the status text and share button instead.
                    if(contents.isClaimed == false)
                    {
                        this.onClaim.gameObject.SetActive(true);
                        this.prizeStatus.gameObject.SetActive(false);
                        this.onShare.gameObject.SetActive(false);
                    }
                    else
                    {
                        this.onClaim.gameObject.SetActive(false);
                        this.prizeStatus.gameObject.SetActive(true);
                        this.onShare.gameObject.SetActive(true);
                    }
                }
                else
                {
                    this.onClaim.gameObject.SetActive(false);
                    this.prizeStatus.gameObject.SetActive(false);
                    this.onShare.gameObject.SetActive(false);
                }

                this.selfBackground.SetActive(true);
                this.otherBackground.SetActive(false);
                this.line.SetActive(false);
            }
            else
            {
                // Other players' rows never show the claim, status or share controls and use the
                // divider line with the other-row background.
                this.onClaim.gameObject.SetActive(false);
                this.selfBackground.SetActive(false);
                this.line.SetActive(true);
                this.otherBackground.SetActive(true);
                this.prizeStatus.gameObject.SetActive(false);
                this.onShare.gameObject.SetActive(false);
            }
        }
    }
}//namespace
