/*
 * Fills a profile card for another user from a SocialUserInfo. onInit caches the image, text and
 * button references, so setPlayerInfo must run after it; setPlayerInfo stores the data and writes
 * avatar, name, level, ID, club, rounded weekly PnL and an online or offline-time label into the
 * cached widgets. Only "onClose" does anything in onFunction; it pops this page.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// 用户详情页
    /// </summary>
    [Hotfix]
    public class PlayerCardPage : BasePage
    {
        DRAROVO.GoalOn.Frontend.Protocol.SocialUserInfo _suInfo;

        bool _isFriend;

        Image _avatar;
        Text _userName;
        Text _userLevel;
        Text _userID;
        Text _clubName;
        Text _offlineTime;
        Text _weekPnL;

        Button _deleteBtn;
        Button _addBtn;
        Button _donateBtn;

        public PlayerCardPage()
        {
        }

        public override void onInit()
        {
            _avatar = getVar<Image>("mUserAvatar");
            _userName = getVar<Text>("mUserName");
            _userLevel = getVar<Text>("mUserLevel");
            _userID = getVar<Text>("mUserId");
            _clubName = getVar<Text>("mClubName");
            _offlineTime = getVar<Text>("mOfflineTime");
            _weekPnL = getVar<Text>("mWeekPnL");

            _deleteBtn = getVar<Button>("onDelete");
            _addBtn = getVar<Button>("onAdd");
            _donateBtn = getVar<Button>("onDonate");
        }

        public override void onFunction(string name)
        {
            if (name == "onClose")
            {
                MgrSingleton<PageManager>.instance.popPage(mPageName);
            }
            else if (name == "onAdd")
            {
            }
            else if (name == "onDelete")
            {
            }
            else if (name == "onDonate")
            {
            }
        }

        public void setPlayerInfo(DRAROVO.GoalOn.Frontend.Protocol.SocialUserInfo suInfo, bool isFriend = false)
        {
            // A null info is logged and ignored, leaving any previously shown user on the card.
            if (suInfo == null)
            {
                CustomDebug.DebugLogError("social user info error.");
                return;
            }

            _suInfo = suInfo;
            _isFriend = isFriend;

            _refreshClubInfo();
        }



        void _refreshClubInfo()
        {
            if (_suInfo == null)
                return;

            common.setChatAvatar(_avatar, _suInfo.AvatarCustomization, _suInfo.AvatarID);
            _userName.text = _suInfo.NickName;
            _userLevel.text = "Lv." + _suInfo.UserLevel;
            _userID.text = "" + _suInfo.UserID;
            _clubName.text = _suInfo.ClubName;
            // Math.Round rounds halves to the nearest even number, so a WeeklyPnl of 2.5 shows as
            // "2" and 3.5 as "4".
            _weekPnL.text = "" + Math.Round(_suInfo.WeeklyPnl);

            // An OffLineTime of -1 marks the user as online.
            if (_suInfo.OffLineTime == -1)
            {
                _offlineTime.text = LanguageController.GetString("@userStatus1");  // 当前在线
            }
            else if (_suInfo.OffLineTime >= 3600 * 24 * 31)
            {
                _offlineTime.text = LanguageController.GetString("@oneMonthBefore");
            }
            else
            {
                // Shorter offline times, e.g. 7200, are formatted by common.calOfflineTime.
                string ot = common.calOfflineTime(_suInfo.OffLineTime);
                _offlineTime.text = ot;
            }
        }
    }
}
