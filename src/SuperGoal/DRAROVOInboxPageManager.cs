/*
 * Keeps the signed-in user's inbox letters in memory and in a JSON file under the persistent data
 * path, and tracks which of them are unread. Initialize must run first: it loads the saved file,
 * drops entries created before a cutoff 15 days back, and fills the private and public views for
 * this user. UpdateMessage merges letters received from the server, stamps a new read time in both
 * the data and PlayerPrefs, saves, and recomputes the unread flags; UpdateSavedData instead
 * replaces the whole stored list. Entries are matched by MsgID through ContainsElem, which also
 * refreshes the title, time and content of the match. Flag changes are pushed to HomePage and
 * InboxPage through PageManager messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    /// <summary>
    /// All state below belongs to the user ID captured by the last Initialize call; entries with
    /// other IDs can sit in inboxData but are skipped by the views and the flag counts.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class DRAROVOInboxPageManager : MgrSingleton<DRAROVOInboxPageManager>
    {
        /// <summary>
        /// Set by Initialize to an InboxPath folder under Application.persistentDataPath and a file
        /// named fileName inside it; the file helpers read these paths.
        /// </summary>
        private string inboxStorePath = null;
        private string inboxStoreDirectory = null;

        /// <summary>
        /// inboxData is the live copy that is saved and shown; inboxDataTmp only receives the file
        /// contents during Initialize before they are filtered into inboxData.
        /// </summary>
        private InboxData inboxData;
        private InboxData inboxDataTmp;
        /// <summary>
        /// Held as fields, but each is opened and closed within a single call of CreateFile or
        /// LoadFile.
        /// </summary>
        private StreamWriter streamWriter;
        private StreamReader streamReader;

        private const string fileName = "InboxData.txt";
        /// <summary>
        /// PlayerPrefs key holding this user's last read time as a decimal string, e.g. user 42
        /// gives "42_LastInboxRead".
        /// </summary>
        private string lastInboxReadKey;

        /// <summary>
        /// Unread flags for all messages and per type, recomputed by GetReadFlag and UpdateReadFlag
        /// after Initialize, UpdateMessage and SetMsgRead; UpdateSavedData does not refresh them.
        /// </summary>
        public bool HasNotReadMsg = false;
        public bool HasUnreadPrivate = false;
        public bool HasUnreadPublic = false;
        private long userId = 0L;
        /// <summary>
        /// myMessages and notifications only grow in ClarifyInboxMessage; they are emptied by
        /// Initialize, ClearData and UpdateSavedData, which rebuilds them from the replaced list.
        /// </summary>
        private List<InboxItem> myMessages = new List<InboxItem>();
        private List<InboxItem> notifications = new List<InboxItem>();
        
        #region ProxyData
        /// <summary>
        /// Set by GetLetterRewardResult and exposed read-only through the properties below.
        /// </summary>
        private ClaimLetterRewardResult letterRewardResult;
        private Account rewardAccount;
        public ClaimLetterRewardResult LetterRewardResult
        {
            get
            {
                return letterRewardResult;
            }
        }
        public Account RewardAccount
        {
            get
            {
                return rewardAccount;
            }
        }
        #endregion

        /// <summary>
        /// Scratch lists: privateMsgs and publicMsgs are refilled by ClarifyInboxMessage, and
        /// inboxItems holds the batch being built by UpdateMessage or UpdateSavedData.
        /// </summary>
        private List<InboxItem> privateMsgs = new List<InboxItem>();
        private List<InboxItem> publicMsgs = new List<InboxItem>();
        private List<InboxItem> inboxItems = new List<InboxItem>();

        /// <summary>
        /// Reads only the in-memory read time, while GetLastInboxReadTime also weighs the
        /// PlayerPrefs copy. Before Initialize has run it falls back to 30 days before now.
        /// </summary>
        public long LastReadTime
        {
            get
            {
                if (inboxData != null)
                {
                    CustomDebug.DebugLogFormat("current timestamp of inbox: {0}, {1}", common.LongToDateTime(inboxData.ReadTime), inboxData.ReadTime);
                    return inboxData.ReadTime;
                }
                else
                {
                    CustomDebug.DebugLogFormat("current timestamp of inbox: {0} - {1}",
                        DateTime.UtcNow.AddDays(-30), common.DateTimeToLong(DateTime.UtcNow.AddDays(-30)));
                    return common.DateTimeToLong(DateTime.UtcNow.AddDays(-30));
                }
            }
        }

        public List<InboxItem> MyMessages
        {
            get
            {
                return myMessages;
            }
        }

        public List<InboxItem> Notifications
        {
            get
            {
                return notifications;
            }
        }

        /// <summary>
        /// Resets all lists and rebuilds inboxData from the saved file. It must run before
        /// UpdateMessage or UpdateSavedData, which use inboxData.InboxDataList without a null
        /// check, and again whenever the user changes, since the key and the user filter are
        /// captured here.
        /// </summary>
        public void Initialize()
        {
            inboxStoreDirectory = string.Format("{0}/{1}", Application.persistentDataPath, "InboxPath");
            inboxStorePath = string.Format("{0}/{1}", inboxStoreDirectory, fileName);
            userId = DRAROVOUserManager.instance.UserID;
            lastInboxReadKey = string.Format("{0}_LastInboxRead", userId);
            myMessages.Clear();
            notifications.Clear();
            privateMsgs.Clear();
            publicMsgs.Clear();
            // A fresh object is loaded into on each call, so nothing from an earlier Initialize
            // carries over; if the file is missing or empty it stays as constructed.
            inboxDataTmp = new InboxData();

            LoadFromJSON();

            // Default read time of 30 days before now, used when no saved value qualifies.
            inboxData = new InboxData
            {
                ReadTime = common.DateTimeToLong(DateTime.UtcNow.AddDays(-30))
            };  
            inboxData.InboxDataList = new List<InboxItem>();
            if (inboxDataTmp != null)
            {
                if (inboxDataTmp.InboxDataList != null)
                {
                    inboxData.InboxDataList.Clear();
                    // Keeps the saved read time only when a saved list was loaded and this user
                    // has a read time of its own in PlayerPrefs.
                    if (PlayerPrefs.HasKey(lastInboxReadKey))
                        inboxData.ReadTime = inboxDataTmp.ReadTime;
                    // The cutoff is UTC midnight 15 days before today: run at 10:00 on day D,
                    // entries created before 00:00 of D-15 are removed from the loaded list and
                    // not carried over.
                    var futureTime = common.DateTimeToLong(DateTime.UtcNow.Date.AddDays(-15));
                    for (var index = 0; index < inboxDataTmp.InboxDataList.Count; index++)
                    {
                        if (inboxDataTmp.InboxDataList[index].CreateTime < futureTime)
                        {
                            inboxDataTmp.InboxDataList.RemoveAt(index);
                            // Stepping the index back after RemoveAt keeps the element that slid
                            // into this slot from being skipped.
                            index--;
                            continue;
                        }
                        // Duplicates by MsgID in the file collapse into the first entry, which
                        // takes the title, time and content of the later one.
                        if (ContainsElem(inboxData.InboxDataList, inboxDataTmp.InboxDataList[index]) == false)
                        {
                            inboxData.InboxDataList.Add(inboxDataTmp.InboxDataList[index]);
                        }
                    }
                }
            }

            // Views are built from the filtered list first, and the flags are then counted from
            // that same list.
            ClarifyInboxMessage();
            GetReadFlag();
            UpdateReadFlag(InboxMessageType.Private, out HasUnreadPrivate);
            UpdateReadFlag(InboxMessageType.Public, out HasUnreadPublic);
        }

        /// <summary>
        /// Only signals the home page; the message content itself is not stored.
        /// </summary>
        public void SetNewLetterNotice(NewLetterMessage message)
        {
            if (message != null)
            {
                PageManager.instance.sendPageMessage("HomePage", "setNewLetterNotice");
            }
        }

        /// <summary>
        /// Returns the earlier of the in-memory read time and the PlayerPrefs value: with 1000 in
        /// memory and "900" stored it returns 900, while with "1200" or an unparsable string it
        /// returns 1000.
        /// </summary>
        public long GetLastInboxReadTime()
        {
            if (inboxData != null)
            {
                CustomDebug.DebugLogFormat("current timestamp of inbox: {0}, {1}", common.LongToDateTime(inboxData.ReadTime), inboxData.ReadTime);
                var timestamp = inboxData.ReadTime;
                var lastReadFromPlayerPrefs = PlayerPrefs.GetString(lastInboxReadKey);
                if (!string.IsNullOrEmpty(lastReadFromPlayerPrefs))
                {
                    var readTime = timestamp;
                    var success = long.TryParse(lastReadFromPlayerPrefs, out readTime);
                    if (success)
                    {
                        CustomDebug.DebugLogFormat("json vs playerPrefs = {0} vs {1}", inboxData.ReadTime, readTime);
                        if (readTime < timestamp)
                            timestamp = readTime;
                    }
                }
                CustomDebug.DebugLogFormat("current utc time: {0}, {1}", DateTime.UtcNow, common.DateTimeToLong(DateTime.UtcNow));
                CustomDebug.DebugLogFormat("final timestamp: {0}, {1}", common.LongToDateTime(timestamp), timestamp);
                return timestamp;
            }
            else
            {
                CustomDebug.DebugLogFormat("current timestamp of inbox: {0} - {1}", 
                    DateTime.UtcNow.AddDays(-30), common.DateTimeToLong(DateTime.UtcNow.AddDays(-30)));
                return common.DateTimeToLong(DateTime.UtcNow.AddDays(-30));
            }
        }
        
        /// <summary>
        /// Merges server letters into the stored list, marks now as the read time, saves, and
        /// refreshes views, flags and the inbox page. Entries already stored keep their HasRead and
        /// reward fields; only title, time and content are refreshed from the letter.
        /// </summary>
        public void UpdateMessage(List<Letter> privates, List<Letter> publics)
        {
            inboxItems.Clear();

            if (privates != null)
            {
                for (var index = 0; index < privates.Count; index++)
                {
                    FilterLetter(privates[index]);
                }
            }

            if (publics != null)
            {
                for (var index = 0; index < publics.Count; index++)
                {
                    FilterLetter(publics[index]);
                }
            }

            // The batch is sorted newest first by CreateTime, but entries new to the stored list
            // are appended after those already there, so the stored list is ordered only within
            // each batch.
            inboxItems.Sort(delegate (InboxItem a, InboxItem b) { return (b.CreateTime.CompareTo(a.CreateTime)); });

            for (var index = 0; index < inboxItems.Count; index++)
            {
                if (ContainsElem(inboxData.InboxDataList, inboxItems[index]) == false)
                {
                    inboxData.InboxDataList.Add(inboxItems[index]);
                }
            }

            // The same instant goes to inboxData and PlayerPrefs, and it is set before DataToJson
            // writes inboxData.
            var now = DateTime.UtcNow;
            inboxData.ReadTime = common.DateTimeToLong(now);
            PlayerPrefs.SetString(lastInboxReadKey, common.DateTimeToLong(now).ToString());
            CustomDebug.DebugLogFormat("Inbox timestamp: {0} - {1}", now, common.DateTimeToLong(now));

            DataToJson();
            ClarifyInboxMessage();
            GetReadFlag();
            UpdateReadFlag(InboxMessageType.Private, out HasUnreadPrivate);
            UpdateReadFlag(InboxMessageType.Public, out HasUnreadPublic);
            PageManager.instance.refreshPage("InboxPage", "RefreshMessages");
        }

        /// <summary>
        /// Fields are set before the page message so a handler reading LetterRewardResult and
        /// RewardAccount sees this claim.
        /// </summary>
        public void GetLetterRewardResult(ClaimLetterRewardResult err, Account account)
        {
            letterRewardResult = err;
            rewardAccount = account;
            PageManager.instance.sendPageMessage("InboxItemDetailedPage", "claimResultNotice");
        }

        /// <summary>
        /// Marks the first entry matching both MsgID and type as read. The change stays in memory
        /// until the next DataToJson (UpdateMessage, UpdateSavedData or ClearData); flags are
        /// recounted even when no entry matched.
        /// </summary>
        public void SetMsgRead(int msgID, InboxMessageType msgType)
        {
            if (inboxData != null)
            {
                if (inboxData.InboxDataList != null)
                {
                    for (var index = 0; index < inboxData.InboxDataList.Count; index++)
                    {
                        if (inboxData.InboxDataList[index].MsgID == msgID
                            && inboxData.InboxDataList[index].MsgType == msgType)
                        {
                            inboxData.InboxDataList[index].HasRead = true;
                            break;
                        }
                    }
                }
            }
            GetReadFlag();
            UpdateReadFlag(InboxMessageType.Private, out HasUnreadPrivate);
            UpdateReadFlag(InboxMessageType.Public, out HasUnreadPublic);
        }

        /// <summary>
        /// Moves the read time 30 days back in both memory and PlayerPrefs, so GetLastInboxReadTime
        /// then returns that older value; the stored letters are not touched.
        /// </summary>
        public void ClearMsgWhenChangeLan()
        {
            if (inboxData != null)
            {
                inboxData.ReadTime = common.DateTimeToLong(DateTime.UtcNow.AddDays(-30));
                PlayerPrefs.SetString(lastInboxReadKey
                    , common.DateTimeToLong(DateTime.UtcNow.AddDays(-30)).ToString());
            }
        }

        /// <summary>
        /// Replaces the stored list with the given contents, keeping their HasRead values, then
        /// saves and rebuilds the views. Read flags and read time are left as they were, and
        /// Initialize must have run first.
        /// </summary>
        public void UpdateSavedData(List<InboxItemContent> msgItems, List<InboxItemContent> noticeItems)
        {
            inboxItems.Clear();

            if (msgItems != null)
            {
                foreach(var item in msgItems)
                {
                    UpdateSaveData(item);
                }
            }

            if (noticeItems != null)
            {
                foreach(var item in noticeItems)
                {
                    UpdateSaveData(item);
                }
            }

            inboxItems.Sort(delegate (InboxItem a, InboxItem b) { return (b.CreateTime.CompareTo(a.CreateTime)); });

            // Clearing drops every previous entry, including those of other user IDs, so the
            // stored list becomes exactly this batch, newest first.
            inboxData.InboxDataList.Clear();
            for (var index = 0; index < inboxItems.Count; index++)
            {
                if (ContainsElem(inboxData.InboxDataList, inboxItems[index]) == false)
                {
                    inboxData.InboxDataList.Add(inboxItems[index]);
                }
            }
            DataToJson();
            // The views are emptied before rebuilding because ClarifyInboxMessage only appends;
            // without this, entries absent from the new list would remain.
            myMessages.Clear();
            notifications.Clear();
            ClarifyInboxMessage();
        }

        /// <summary>
        /// Splits the current user's stored entries by type, ignoring any other type. Appending to
        /// myMessages and notifications goes through ContainsElem, so an entry already shown is
        /// refreshed in place instead of duplicated.
        /// </summary>
        private void ClarifyInboxMessage()
        {
            if (inboxData != null)
            {
                if (inboxData.InboxDataList != null)
                {
                    privateMsgs.Clear();
                    publicMsgs.Clear();
                    for (var index = 0; index < inboxData.InboxDataList.Count; index++)
                    {
                        if (inboxData.InboxDataList[index].UserID != userId)
                            continue;
                        if (inboxData.InboxDataList[index].MsgType == InboxMessageType.Private)
                        {
                            privateMsgs.Add(inboxData.InboxDataList[index]);
                        }
                        else if (inboxData.InboxDataList[index].MsgType == InboxMessageType.Public)
                        {
                            publicMsgs.Add(inboxData.InboxDataList[index]);
                        }
                    }
                }
            }

            for (var index = 0; index < privateMsgs.Count; index++)
            {
                if (ContainsElem(myMessages, privateMsgs[index]) == false)
                {
                    myMessages.Add(privateMsgs[index]);
                }
            }
            for (var index = 0; index < publicMsgs.Count; index++)
            {
                if (ContainsElem(notifications, publicMsgs[index]) == false)
                {
                    notifications.Add(publicMsgs[index]);
                }
            }
        }

        /// <summary>
        /// Linear search by MsgID only, ignoring type and user. A hit copies the title, create time
        /// and content of elem onto the stored entry and returns true, so callers use it as
        /// merge-or-insert: stored MsgID 7 titled A meeting elem MsgID 7 titled B becomes B, and
        /// elem is not added. HasRead, reward status and rewards of the stored entry stay; a null
        /// or empty source or a null elem gives false.
        /// </summary>
        private bool ContainsElem(List<InboxItem> source, InboxItem elem)
        {
            if (source != null && source.Count > 0)
            {
                if (elem == null)
                {
                    return false;
                }
                var count = source.Count;
                for (var index = 0; index < count; index++)
                {
                    if (source[index].MsgID == elem.MsgID)
                    {
                        source[index].MsgTitle = elem.MsgTitle;
                        source[index].CreateTime = elem.CreateTime;
                        source[index].MsgContent = elem.MsgContent;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Converts a server letter into an InboxItem for the current user with HasRead false. Enum
        /// values not listed in a switch leave the field at its default, and letter.LetterRewards
        /// must not be null, since foreach over null throws.
        /// </summary>
        private void FilterLetter(Letter letter)
        {
            var inboxDataContent = new InboxItem
            {
                UserID = userId,
                MsgID = letter.ID,
                CreateTime = letter.CreatedTime,
                HasRead = false,
                MsgTitle = letter.Title,
                MsgContent = letter.Content
            };

            switch (letter.Type)
            {
                case LetterType.LetterType_Private:
                    inboxDataContent.MsgType = InboxMessageType.Private;
                    break;
                case LetterType.LetterType_Public:
                    inboxDataContent.MsgType = InboxMessageType.Public;
                    break;
            }

            switch (letter.RewardStatus)
            {
                case LetterRewardClaimStatus.LetterRewardClaimStatus_NoReward:
                    inboxDataContent.RewardClaimStatus = InboxLetterRewardClaimStatus.NoReward;
                    break;
                case LetterRewardClaimStatus.LetterRewardClaimStatus_CanClaim:
                    inboxDataContent.RewardClaimStatus = InboxLetterRewardClaimStatus.CanClaim;
                    break;
                case LetterRewardClaimStatus.LetterRewardClaimStatus_AlreadyClaimed:
                    inboxDataContent.RewardClaimStatus = InboxLetterRewardClaimStatus.AlreadyClaimed;
                    break;
            }

            switch (letter.GotoMatchType)
            {
                case LetterGotoMatchType.GotoMatchType_None:
                    inboxDataContent.GotoMatchType = InboxLetterGotoMatchType.None;
                    break;
                case LetterGotoMatchType.GotoMatchType_Single:
                    inboxDataContent.GotoMatchType = InboxLetterGotoMatchType.Single;
                    break;
                case LetterGotoMatchType.GotoMatchType_CoinTour:
                    inboxDataContent.GotoMatchType = InboxLetterGotoMatchType.CoinTournament;
                    break;
                case LetterGotoMatchType.GotoMatchType_RewardTour:
                    inboxDataContent.GotoMatchType = InboxLetterGotoMatchType.RewardTournament;
                    break;
            }

            inboxDataContent.LetterRewardList = new List<InboxLetterReward>();
            foreach (var inboxreward in letter.LetterRewards)
            {
                var letterReward = new InboxLetterReward
                {
                    LetterID = inboxreward.LetterID,
                    PropType = inboxreward.PropType,
                    Denomination = inboxreward.Denomination,
                    PropName = inboxreward.PropName,
                    IconID = inboxreward.IconID
                };

                inboxDataContent.LetterRewardList.Add(letterReward);
            }

            inboxDataContent.MatchID = letter.MatchID;
            inboxDataContent.TournamentID = letter.TournamentID;

            // A repeated MsgID within one batch updates the earlier item instead of adding a
            // second.
            if (ContainsElem(inboxItems, inboxDataContent) == false)
            {
                inboxItems.Add(inboxDataContent);
            }
        }

        /// <summary>
        /// Works like FilterLetter but from already converted content: HasRead and the enums are
        /// taken over as they are, and CreatedTime is converted with common.DateTimeToLong.
        /// LetterRewardList must not be null, as AddRange throws on null.
        /// </summary>
        private void UpdateSaveData(InboxItemContent itemContent)
        {
            var inboxDataContent = new InboxItem
            {
                UserID = userId,
                MsgID = itemContent.MsgId,
                CreateTime = common.DateTimeToLong(itemContent.CreatedTime),
                HasRead = itemContent.HasRead,
                MsgTitle = itemContent.Title,
                MsgContent = itemContent.Content,
                MsgType = itemContent.MsgType,
                RewardClaimStatus = itemContent.RewardClaimStatus,
                GotoMatchType = itemContent.GotoMatchType,
                MatchID = itemContent.MatchID,
                TournamentID = itemContent.TournamentID
            };
            inboxDataContent.LetterRewardList = new List<InboxLetterReward>();
            inboxDataContent.LetterRewardList.AddRange(itemContent.LetterRewardList);

            if (ContainsElem(inboxItems, inboxDataContent) == false)
            {
                inboxItems.Add(inboxDataContent);
            }
        }

        /// <summary>
        /// Sets HasNotReadMsg to true at the first unread entry of this user and stops; read, read,
        /// unread stops at 2 of 3 and keeps true. Otherwise every counted entry was read, readCount
        /// equals totalCount and the flag becomes false, which also holds with no entries for the
        /// user (0 equals 0). Without inboxData the flag keeps its old value, but the home page is
        /// still told to refresh.
        /// </summary>
        private void GetReadFlag()
        {
            if (inboxData != null && inboxData.InboxDataList != null)
            {
                int readCount = 0, totalCount = 0;
                for (var index = 0; index < inboxData.InboxDataList.Count; index++)
                {
                    if (inboxData.InboxDataList[index].UserID == userId)
                    {
                        totalCount++;
                        if (inboxData.InboxDataList[index].HasRead == false)
                        {
                            HasNotReadMsg = true;
                            break;
                        }
                        else
                        {
                            readCount++;
                        }
                    }
                }
                if (readCount == totalCount)
                {
                    HasNotReadMsg = false;
                }
            }
            else
            {
                CustomDebug.DebugLogWarning("inbox data is empty");
            }
            PageManager.instance.sendPageMessage("HomePage", "refreshInboxRead");
        }

        /// <summary>
        /// Same count as GetReadFlag limited to one type: entries of the other type, or read ones,
        /// go to readCount. For Public with one unread private and one read public there is no
        /// break, 2 of 2 are counted and the result is false; hasUnread starts false, so a missing
        /// list also yields false.
        /// </summary>
        private void UpdateReadFlag(InboxMessageType msgType, out bool hasUnread)
        {
            hasUnread = false;

            if (inboxData != null && inboxData.InboxDataList != null)
            {
                int readCount = 0, totalCount = 0;
                for (var index = 0; index < inboxData.InboxDataList.Count; index++)
                {
                    if (inboxData.InboxDataList[index].UserID == userId)
                    {
                        totalCount++;
                        if (inboxData.InboxDataList[index].HasRead == false
                            && inboxData.InboxDataList[index].MsgType == msgType)
                        {
                            hasUnread = true;
                            break;
                        }
                        else
                        {
                            readCount++;
                        }
                    }
                }
                if (readCount == totalCount)
                {
                    hasUnread = false;
                }
            }
            else
            {
                CustomDebug.DebugLogWarning("inbox data is empty");
            }
            PageManager.instance.refreshPage("InboxPage", "refreshReadMsg");
        }

        /// <summary>
        /// Saves the current data, then empties only the views; inboxData stays in memory.
        /// </summary>
        public void ClearData()
        {
            DataToJson();
            myMessages.Clear();
            notifications.Clear();
        }

        /// <summary>
        /// The file is deleted first because CreateFile appends when it exists; otherwise a second
        /// JSON document would follow the first.
        /// </summary>
        private void DataToJson()
        {
            if (inboxData != null)
            {
                DeleteFile();
                var jsonStr = JsonUtility.ToJson(inboxData);
                CreateFile(jsonStr);
            }
            else
            {
                CustomDebug.DebugLogError("inbox data is null.");
                return;
            }
        }

        /// <summary>
        /// Fills the existing inboxDataTmp with FromJsonOverwrite, so fields absent from the JSON
        /// keep their constructed values. A missing, empty or unreadable file leaves inboxDataTmp
        /// untouched.
        /// </summary>
        private void LoadFromJSON()
        {
            var jsonStr = LoadFile();
            if (string.IsNullOrEmpty(jsonStr))
            {
                CustomDebug.DebugLogWarning("json str is empty or null.");
                return;
            }

            if (inboxDataTmp == null)
            {
                CustomDebug.DebugLogWarning("inbox data is null.");
                return;
            }

            JsonUtility.FromJsonOverwrite(jsonStr, inboxDataTmp);      
        }

        /// <summary>
        /// Creates the directory when needed; WriteLine ends the JSON with a newline.
        /// </summary>
        private void CreateFile(string content)
        {
            if(!Directory.Exists(inboxStoreDirectory))
                Directory.CreateDirectory(inboxStoreDirectory);
            var fileInfo = new FileInfo(inboxStorePath);
            if(fileInfo.Exists == false)
                streamWriter = fileInfo.CreateText();
            else
                streamWriter = fileInfo.AppendText();

            streamWriter.WriteLine(content);
            streamWriter.Close();
            streamWriter.Dispose();
        }

        /// <summary>
        /// Returns the whole file text, or an empty string when the file is missing or reading
        /// throws; the exception is only logged.
        /// </summary>
        private string LoadFile()
        {
            string contents = string.Empty;
            try
            {
                if (File.Exists(inboxStorePath))
                {
                    streamReader = File.OpenText(inboxStorePath);
                    if (streamReader != null)
                    {
                        contents = streamReader.ReadToEnd();
                        streamReader.Close();
                        streamReader.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                CustomDebug.DebugLogError(e.ToString());
            }
            return contents;
        }
        
        /// <summary>
        /// Does nothing when the file is absent.
        /// </summary>
        private void DeleteFile()
        {
            if (File.Exists(inboxStorePath))
            {
                File.Delete(inboxStorePath);
            }
        }
    }
}
