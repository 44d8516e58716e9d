/*
 * Stores the latest slot leaderboard, the player's own entry and the board version, and tells
 * SlotRankPage to refresh when they are replaced.
 */
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
  [Hotfix(HotfixFlag.Stateless)]
  public class DRAROVOSlotRankManager : MgrSingleton<DRAROVOSlotRankManager>
  {
    public List<SlotBoardItem> SlotBoardRankList
    {
      get { return slotBoardRankList; }
    }

    public SlotBoardItem SelfBoardRank
    {
      get { return selfBoardRank; }
    }

    public string BoardVersion
    {
      get { return boardVersion; }
    }

    private List<SlotBoardItem> slotBoardRankList = new List<SlotBoardItem>();
    private SlotBoardItem selfBoardRank;
    private string boardVersion;

    /// <summary>
    /// A null list leaves the leaderboard empty. The page message is sent after all three values
    /// are replaced, so the new values are already in place when it goes out.
    /// </summary>
    public void GetSlotRankItems(List<SlotBoardItem> list, SlotBoardItem boardItem, string version)
    {
      slotBoardRankList.Clear();
      if (list != null)
      {
        slotBoardRankList.AddRange(list);
      }
      selfBoardRank = boardItem;
      boardVersion = version;

      PageManager.instance.sendPageMessage("SlotRankPage", "refreshSlotRank");
    }
  }
}
