using System;
using System.Collections.Generic;

namespace SuperGoal
{
    /// <summary>
    /// What DRAROVOInboxPageManager saves in InboxPath/InboxData.txt with JsonUtility (public
    /// fields): the time the letters were last fetched, and every stored letter.
    /// </summary>
    [Serializable]
    public class InboxData
    {
        /// <summary>
        /// In the form common.DateTimeToLong gives; the next fetch asks for letters after it.
        /// </summary>
        public long ReadTime;

        public List<InboxItem> InboxDataList;
    }
}
