/*
 * Holds the slot machine's client-side reel state: symbol sprites keyed 1 to 8 in still and
 * blurred forms, each reel's current symbol index, the pay lines, and the last spin result grouped
 * by reel. InitializeSymbols loads the sprites and takes the list of reels from
 * SlotMachineManager's reel item map. While a reel spins, UpdateReelSymbol steps its index, and
 * GetCurrentSymbolOnReel maps that index back to a symbol ID. ClearData has to run before
 * InitializeSymbols is called again, because the maps are filled with Dictionary.Add, which throws
 * on a duplicate key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
  [Hotfix(HotfixFlag.Stateless)]
  public class DRAROVOSlotMachineManager : MgrSingleton<DRAROVOSlotMachineManager>
  {
    public Dictionary<int, Sprite> RunningSymbolMap = new Dictionary<int, Sprite>();
    public Dictionary<int, Sprite> StaticSymbolMap = new Dictionary<int, Sprite>();
    /// <summary>
    /// Maps each reel number to the zero-based index of the symbol currently shown on that reel.
    /// </summary>
    public Dictionary<int, int> CurrentReelSymbolMap = new Dictionary<int, int>();
    /// <summary>
    /// Maps each reel number to the spin result items for that reel, ordered by LineNumber.
    /// </summary>
    public Dictionary<int, List<SlotMachinePaytableItem>> SpinedReelSymbolMap = new Dictionary<int, List<SlotMachinePaytableItem>>();
    /// <summary>
    /// One entry per pay line, mapping reels 1 to 3 to the position digit taken from that line's
    /// pattern.
    /// </summary>
    public List<Dictionary<int, int>> PayLines = new List<Dictionary<int, int>>();
    public Dictionary<int, bool> LineStopFlags = new Dictionary<int, bool> { { 1, false }, { 2, false }, { 3, false } };
    /// <summary>
    /// Seven offsets 158 apart, from -474 to 474; SymbolTargetPosition holds the same spacing
    /// shifted down by one step.
    /// </summary>
    public List<int> CorrectSymbolPosition = new List<int> { -474, -316, -158, 0, 158, 316, 474 };
    public readonly List<int> SymbolTargetPosition = new List<int> { -632, -474, -316, -158, 0, 158, 316 };
    /// <summary>
    /// Maps each reel number to how many symbols that reel holds, which is used to wrap the index.
    /// </summary>
    private Dictionary<int, int> reelSymbols = new Dictionary<int, int>();

    public int number;
    public AnimationCurve EaseCurve;
    public bool ReadyToSpin;
    public bool IsPlayingSlot;
    public bool ToSkip;
    public double BetAmount;
    public long CurrentTmpTournamentID;
    public bool CanRefreshAccount = true;

    public void InitializeSymbols()
    {
      LoadRawSymbol();
      LoadBlurredSymbol();
      InitializeReelSymbolMap();
    }

    public void UpdateReelSymbol(int reel)
    {
      if (!CurrentReelSymbolMap.ContainsKey(reel)) return;

      var curSymbol = CurrentReelSymbolMap[reel];
      // Wraps back to the first symbol; with 8 symbols, index 7 becomes 0.
      curSymbol = (curSymbol + 1) % (reelSymbols[reel]);
      CurrentReelSymbolMap[reel] = curSymbol;
    }

    public void UpdatePayLines(List<SlotMachinePayoutItem> payLines)
    {
      for (var i = 0; i < PayLines.Count; i++)
      {
        PayLines[i].Clear();
      }
      PayLines.Clear();

      if (payLines == null) return;
      for (var i = 0; i < payLines.Count; i++)
      {
        // Only the first three characters are read, one digit per reel, so "102" gives reel 1 → 1,
        // reel 2 → 0 and reel 3 → 2. A shorter pattern or a non-digit character throws.
        var positions = payLines[i].PositionPattern.ToCharArray();
        CustomDebug.DebugLogFormat("payline: {0} - item pattern: {1}", i + 1, payLines[i].ItemPattern);
        CustomDebug.DebugLog("====" + payLines[i].PositionPattern);
        var pattern = new Dictionary<int, int> { { 1, int.Parse(positions[0].ToString()) }, { 2, int.Parse(positions[1].ToString()) }, { 3, int.Parse(positions[2].ToString()) } };
        PayLines.Add(pattern);
      }
    }

    public int GetCurrentSymbolOnReel(int reel)
    {
      var reelItemMap = SlotMachineManager.instance.slotMachineReelItemMap;
      if (!CurrentReelSymbolMap.ContainsKey(reel) || !reelItemMap.ContainsKey(reel)) return 0;

      var reelItemList = reelItemMap[reel];
      for (var i = 0; i < reelItemList.Count; i++)
      {
        // ReelItemPosition is one-based while the stored index is zero-based, so index 2 matches
        // position 3; 0 is returned when no item matches.
        if (reelItemList[i].ReelItemPosition == CurrentReelSymbolMap[reel] + 1)
        {
          return reelItemList[i].ReelItem;
        }
      }

      return 0;
    }

    /// <summary>
    /// Get symbol at corresponding reel.
    /// </summary>
    public Sprite GetSymbol(bool running, int index)
    {
      // A missing index yields a new empty Sprite instead of null.
      var currentSymbol = new Sprite();
      if (running)
      {
        if (RunningSymbolMap.ContainsKey(index))
        {
          currentSymbol = RunningSymbolMap[index];
        }
      }
      else
      {
        if (StaticSymbolMap.ContainsKey(index))
        {
          currentSymbol = StaticSymbolMap[index];
        }
      }

      return currentSymbol;
    }

    public void UpdateSpinResult(List<SlotMachinePaytableItem> items)
    {
      if (items == null || items.Count <= 0)
      {
        CustomDebug.DebugLogError("result of spin slot machine is empty");
        return;
      }
      // Both checks come before the map is cleared, so a rejected result keeps the previous one in
      // place.
      if (items.Count != 9)
      {
        CustomDebug.DebugLogError("count of symbols from the result is not 9");
        return;
      }

      var count = items.Count;
      SpinedReelSymbolMap.Clear();
      for (var i = 0; i < count; i++)
      {
        if (!SpinedReelSymbolMap.ContainsKey(items[i].ReelNumber))
        {
          SpinedReelSymbolMap.Add(items[i].ReelNumber, new List<SlotMachinePaytableItem>());
        }
        SpinedReelSymbolMap[items[i].ReelNumber].Add(items[i]);
      }
      foreach (var item in SpinedReelSymbolMap)
      {
        item.Value.Sort((a, b) => a.LineNumber.CompareTo(b.LineNumber));
      }
    }

    public void ClearData()
    {
      StaticSymbolMap.Clear();
      RunningSymbolMap.Clear();
      CurrentReelSymbolMap.Clear();
      reelSymbols.Clear();
      ReadyToSpin = false;
      IsPlayingSlot = false;
      ToSkip = false;
      CanRefreshAccount = true;
      // PayLines and SpinedReelSymbolMap are not cleared here.
      BetAmount = 0.0f;
    }

    private void LoadRawSymbol()
    {
      for (var i = 0; i < 8; i++)
      {
        var symbol = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Textures/UI/SlotPage/Symbol{0}", (i+1)));
        StaticSymbolMap.Add(i + 1, symbol);
      }
    }

    private void LoadBlurredSymbol()
    {
      for (var i = 0; i < 8; i++)
      {
        // The blurred sprite path appends a 0 to the still one, so symbol 3 loads Symbol3 and
        // Symbol30.
        var runningSymbol = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Textures/UI/SlotPage/Symbol{0}0", (i+1)));
        RunningSymbolMap.Add(i+1, runningSymbol);
      }
    }

    private void InitializeReelSymbolMap()
    {
      var reelItemMap = SlotMachineManager.instance.slotMachineReelItemMap;
      foreach (var item in reelItemMap)
      {
        CurrentReelSymbolMap.Add(item.Key, 0);
        reelSymbols.Add(item.Key, item.Value.Count);
      }
    }
  }
}
