/*
 * Drives one reel of a three-reel slot machine as a timed coroutine. It shares stop flags, skip
 * state, symbol maps and a settle counter with the slot machine manager singleton. SpinTheReel
 * starts the loop, which advances the symbol strip one slot every 0.06 s. SetStopPoint or
 * SetTimeoutStopPoint then supplies target positions, and after a set number of extra steps the
 * reel runs until its three tracked rows match those targets. Reels stop in order 1, 2, 3. Each
 * reel ends its coroutine once all three flags are set, and the third reel to see that triggers
 * settlement.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class Reel : MonoBehaviour
    {
        public int ReelIndex;
        [SerializeField]
        private List<Symbol> SymbolList;

        /// <summary>
        /// Symbols in strip order; the array is rebuilt after every step, so an index always names
        /// a slot, not a particular symbol object. Index 5 receives each new image and indices 2 to
        /// 4 are the tracked rows.
        /// </summary>
        public Symbol[] items;
        private int imageIndex;
        private int symbolCount;
        private Sprite symbolSprite = new Sprite();
        private List<Symbol> slotTable = new List<Symbol>();

        /// <summary>
        /// Flags that make the Move2Back pass run once per spin; isStop is set when a stop point
        /// arrives.
        /// </summary>
        private bool reel1, reel2, reel3, isStop;
        /// <summary>
        /// positionOnReel of items 2, 3 and 4 after the latest step, compared against stopItemNums.
        /// </summary>
        private int[] currentItemNums = new int[3];
        private int[] stopItemNums = new int[3];
        
        // 默认滚动次数
        private int defaultRollTimes = 9;

        // 速度
        private readonly WaitForSeconds spinDelay = new WaitForSeconds(0.06f);

        private bool isRoll = true;

        /// <summary>
        /// An empty or unassigned SymbolList logs an error and leaves symbolCount at 0, so
        /// MaintainSlotTable then adds only items[0].
        /// </summary>
        private void Awake()
        {
            if (SymbolList == null || SymbolList.Count <= 0)
            {
                CustomDebug.DebugLogError("Symbols on the Reel is empty");
                return;
            }
            symbolCount = SymbolList.Count;
            items = SymbolList.ToArray();
        }

        /// <summary>
        /// Fills every slot with a random image from the manager; Random.Range on ints excludes its
        /// upper bound.
        /// </summary>
        public void SetInitialSymbos()
        {
            for (int i = 0; i < items.Length; i++)
            {
                // For slots 2 to 4 the range depends on the reel: reel 1 draws 1 to 3, reel 2
                // draws 4 to 6, reel 3 draws 5 to 7, and any other index draws 1 to 8.
                if (i <= 4 && i >= 2)
                {
                    if (ReelIndex == 1)
                    {
                        imageIndex = UnityEngine.Random.Range(1, 4);
                    }
                    else if (ReelIndex == 2)
                    {
                        imageIndex = UnityEngine.Random.Range(4, 7);
                    }
                    else if (ReelIndex == 3)
                    {
                        imageIndex = UnityEngine.Random.Range(5, 8);
                    }
                    else
                    {
                        imageIndex = UnityEngine.Random.Range(1, 9);
                    }
                }
                else
                {
                    imageIndex = UnityEngine.Random.Range(1, 9);
                }
                symbolSprite = MgrSingleton<DRAROVOSlotMachineManager>.instance.GetSymbol(false, imageIndex);
                items[i].SetSymbolImage(symbolSprite, i, 0);
                CustomDebug.DebugLogFormat("{0} - {1}", ReelIndex, imageIndex);
            }
        }

        /// <summary>
        /// Clears the stop state before a new spin, including the shared skip flag, and restores
        /// the 9 extra steps.
        /// </summary>
        public void ResetStopStatus()
        {
            isStop = false;
            defaultRollTimes = 9;
            MgrSingleton<DRAROVOSlotMachineManager>.instance.ToSkip = false;
        }

        /// <summary>
        /// Each reel clears all three shared stop flags, so calling this on any reel resets the
        /// stop order for the whole machine.
        /// </summary>
        public void SpinTheReel()
        {
            reel1 = reel2 = reel3 = false;
            MgrSingleton<DRAROVOSlotMachineManager>.instance.LineStopFlags[1] = false;
            MgrSingleton<DRAROVOSlotMachineManager>.instance.LineStopFlags[2] = false;
            MgrSingleton<DRAROVOSlotMachineManager>.instance.LineStopFlags[3] = false;
            StartCoroutine(SpinReel());
        }

        /// <summary>
        /// Sets the manager's ReadyToSpin flag after nudging every symbol.
        /// </summary>
        public void MoveUpALittle()
        {
            for (int index = 0; index < items.Length; index++)
            {
                items[index].MoveUpALittle();
            }
            MgrSingleton<DRAROVOSlotMachineManager>.instance.ReadyToSpin = true;
        }

        IEnumerator SpinReel()
        {
            // Waits one frame before the first step.
            yield return null;
            // Only StopAllCoroutines in CheckSettleGame ends this loop, because isRoll is not
            // changed anywhere in this class.
            while (isRoll)
            {
                // 滚动
                if (!isStop)
                {
                    RollReel();
                }
                else
                {
                    // With skip set, the reel moves straight to seeking its stop rows and does not
                    // take the remaining extra steps.
                    if (MgrSingleton<DRAROVOSlotMachineManager>.instance.ToSkip)
                    {
                        CheckSettleGame();
                        RollReelAnim();
                    }
                    else
                    {
                        // Example: after SetStopPoint the reel takes 9 more plain steps (about
                        // 0.54 s) before it starts matching targets.
                        if (defaultRollTimes > 0)
                        {
                            RollReel();
                            defaultRollTimes--;
                        }
                        else
                        {
                            CheckSettleGame();
                            RollReelAnim();
                        }
                    }
                }

                yield return spinDelay;
            }
        }

        /// <summary>
        /// All three flags set means every reel has stopped. Each reel that sees this adds 1 to the
        /// shared counter, so the third one fires the sound and the settleGame message. The counter
        /// is not reset here.
        /// </summary>
        private void CheckSettleGame()
        {
            if (MgrSingleton<DRAROVOSlotMachineManager>.instance.LineStopFlags[1] &&
                MgrSingleton<DRAROVOSlotMachineManager>.instance.LineStopFlags[2] &&
                MgrSingleton<DRAROVOSlotMachineManager>.instance.LineStopFlags[3])
            {
                MgrSingleton<DRAROVOSlotMachineManager>.instance.number += 1;
                if (MgrSingleton<DRAROVOSlotMachineManager>.instance.number == 3)
                {
                    AudioController.Instance.SoundPlay("slotStopSpin", 0.8f, false);
                    MgrSingleton<PageManager>.instance.sendPageMessage("SlotMachinePage", "settleGame", new object[] { });
                }
                // Ends this reel's SpinReel coroutine, which is the only exit from its loop.
                StopAllCoroutines();
            }
        }

        /// <summary>
        /// Enforces stop order. Reel 1 seeks its targets at once, reel 2 keeps rolling until flag 1
        /// is set, and reel 3 until flags 1 and 2 are set. Once a reel's own flag is set, it takes
        /// no more steps.
        /// </summary>
        private void RollReelAnim()
        {
            if (ReelIndex == 1)
            {
                if (!MgrSingleton<DRAROVOSlotMachineManager>.instance.LineStopFlags[1])
                {
                    if (currentItemNums[0] == stopItemNums[0] && currentItemNums[1] == stopItemNums[1] && currentItemNums[2] == stopItemNums[2])
                    {
                        StopReel1();
                    }
                    else
                    {
                        RunRollReel();
                    }
                }
            }
            else if (ReelIndex == 2)
            {
                if (!MgrSingleton<DRAROVOSlotMachineManager>.instance.LineStopFlags[1])
                {
                    RunRollReel();
                }
                else if (!MgrSingleton<DRAROVOSlotMachineManager>.instance.LineStopFlags[2])
                {
                    if (currentItemNums[0] == stopItemNums[0] && currentItemNums[1] == stopItemNums[1] && currentItemNums[2] == stopItemNums[2])
                    {
                        StopReel2();
                    }
                    else
                    {
                        RunRollReel();
                    }
                }
            }
            else if (ReelIndex == 3)
            {
                if (!MgrSingleton<DRAROVOSlotMachineManager>.instance.LineStopFlags[1] || !MgrSingleton<DRAROVOSlotMachineManager>.instance.LineStopFlags[2])
                {
                    RunRollReel();
                }
                else if (!MgrSingleton<DRAROVOSlotMachineManager>.instance.LineStopFlags[3])
                {
                    if (currentItemNums[0] == stopItemNums[0] && currentItemNums[1] == stopItemNums[1] && currentItemNums[2] == stopItemNums[2])
                    {
                        StopReel3();
                    }
                    else
                    {
                        RunRollReel();
                    }
                }
            }
        }

        /// <summary>
        /// One plain step: loads the manager's next symbol for this reel into slot 5 with position
        /// map value + 1, advances the manager's map, animates every symbol, rotates the array and
        /// records the tracked rows.
        /// </summary>
        private void RollReel()
        {
            imageIndex = MgrSingleton<DRAROVOSlotMachineManager>.instance.GetCurrentSymbolOnReel(ReelIndex);
            // Passes true to GetSymbol where RunRollReel may pass false; the flag's effect is
            // decided by the manager.
            symbolSprite = MgrSingleton<DRAROVOSlotMachineManager>.instance.GetSymbol(true, imageIndex);
            items[5].SetSymbolImage(symbolSprite, imageIndex,
                MgrSingleton<DRAROVOSlotMachineManager>.instance.CurrentReelSymbolMap[ReelIndex] + 1);
            MgrSingleton<DRAROVOSlotMachineManager>.instance.UpdateReelSymbol(ReelIndex);
            for (int i = 0; i < items.Length; i++)
            {
                items[i].SpinTheSymbolCoroutine();
            }
            MaintainSlotTable();
            // After the rotation, slots 2, 3 and 4 hold the rows that RollReelAnim compares with
            // the targets.
            for (int i = 0; i < items.Length; i++)
            {
                if (i == 2)
                {
                    currentItemNums[0] = items[i].positionOnReel;
                }
                else if (i == 3)
                {
                    currentItemNums[1] = items[i].positionOnReel;
                }
                else if (i == 4)
                {
                    currentItemNums[2] = items[i].positionOnReel;
                }
            }
        }

        /// <summary>
        /// Same step as RollReel, except that a symbol whose position is one of the stop targets
        /// gets its sprite from GetSymbol(false).
        /// </summary>
        private void RunRollReel()
        {
            imageIndex = MgrSingleton<DRAROVOSlotMachineManager>.instance.GetCurrentSymbolOnReel(ReelIndex);
            // This is the position before UpdateReelSymbol advances the map, matching the value
            // RollReel passes.
            var pos = MgrSingleton<DRAROVOSlotMachineManager>.instance.CurrentReelSymbolMap[ReelIndex] + 1;
            if (ContainsStopPosition(pos))
            {
                symbolSprite = MgrSingleton<DRAROVOSlotMachineManager>.instance.GetSymbol(false, imageIndex);
            }
            else
            {
                symbolSprite = MgrSingleton<DRAROVOSlotMachineManager>.instance.GetSymbol(true, imageIndex);
            }
            items[5].SetSymbolImage(symbolSprite, imageIndex, pos);
            MgrSingleton<DRAROVOSlotMachineManager>.instance.UpdateReelSymbol(ReelIndex);
            for (int i = 0; i < items.Length; i++)
            {
                items[i].SpinTheSymbolCoroutine();
            }
            MaintainSlotTable();
            for (int i = 0; i < items.Length; i++)
            {
                if (i == 2)
                {
                    currentItemNums[0] = items[i].positionOnReel;
                }
                else if (i == 3)
                {
                    currentItemNums[1] = items[i].positionOnReel;
                }
                else if (i == 4)
                {
                    currentItemNums[2] = items[i].positionOnReel;
                }
            }
        }

        /// <summary>
        /// Sets the shared flag before snapping the symbols, so reel 2 sees the stop on its next
        /// tick. The reel1 guard keeps Move2Back to one pass.
        /// </summary>
        private void StopReel1()
        {
            MgrSingleton<DRAROVOSlotMachineManager>.instance.LineStopFlags[1] = true;
            UpdateSymbol();
            if (ReelIndex == 1 && !reel1)
            {
                for (int j = 0; j < items.Length; j++)
                {
                    items[j].Move2Back();
                }
                reel1 = true;
            }
        }

        private void StopReel2()
        {
            MgrSingleton<DRAROVOSlotMachineManager>.instance.LineStopFlags[2] = true;
            UpdateSymbol();
            if (ReelIndex == 2 && !reel2)
            {
                for (int j = 0; j < items.Length; j++)
                {
                    items[j].Move2Back();
                }
                reel2 = true;
            }
        }

        private void StopReel3()
        {
            MgrSingleton<DRAROVOSlotMachineManager>.instance.LineStopFlags[3] = true;
            UpdateSymbol();
            if (ReelIndex == 3 && !reel3)
            {
                for (int j = 0; j < items.Length; j++)
                {
                    items[j].Move2Back();
                }
                reel3 = true;
            }
        }

        /// <summary>
        /// Snaps slots 0 to 6 to the manager's corrected positions, so the reel needs at least 7
        /// symbols, then refreshes the three tracked rows.
        /// </summary>
        private void UpdateSymbol()
        {
            for (int i = 0; i < 7; i++)
            {
                items[i].CorrectSymbolPosition(MgrSingleton<DRAROVOSlotMachineManager>.instance.CorrectSymbolPosition[i]);
            }
            for (int i = 2; i <= 4; i++)
            {
                items[i].UpdateSymbol();
            }
        }

        /// <summary>
        /// Copies the three target positions for this reel from the manager's spin result. If the
        /// reel has no entry, isStop stays false and the reel keeps rolling.
        /// </summary>
        public void SetStopPoint()
        {
            if (MgrSingleton<DRAROVOSlotMachineManager>.instance.SpinedReelSymbolMap.ContainsKey(ReelIndex))
            {
                for (int i = 0; i < 3; i++)
                {
                    stopItemNums[i] = MgrSingleton<DRAROVOSlotMachineManager>.instance.SpinedReelSymbolMap[ReelIndex][i].ReelItemPosition;
                }
                isStop = true;
                CustomDebug.DebugLogFormat("Reel {0}: Stop Position: {1}, {2}, {3}", ReelIndex, stopItemNums[0], stopItemNums[1], stopItemNums[2]);
            }
            else
            {
                CustomDebug.DebugLogErrorFormat("Reel Index {0} error.", ReelIndex);
            }
        }

        /// <summary>
        /// Fallback targets 1, 2 and 3, used without a spin result.
        /// </summary>
        public void SetTimeoutStopPoint()
        {
            for (int i = 0; i < 3; i++)
            {
                stopItemNums[i] = i + 1;
            }
            isStop = true;
            CustomDebug.DebugLogFormat("Reel {0}: Stop Position: {1}, {2}, {3}", ReelIndex, stopItemNums[0], stopItemNums[1], stopItemNums[2]);
        }

        /// <summary>
        /// 判断此位置是否是截停位置
        /// </summary>
        /// <param name="pos"></param>
        /// <returns>是返回true，否则返回<c>false.</c></returns>
        private bool ContainsStopPosition(int pos)
        {
            for (int i = 0; i < stopItemNums.Length; i++)
            {
                if (stopItemNums[i] == pos)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rotates the strip left by one slot and tells each symbol its new index. Example with 7
        /// symbols: A B C D E F G becomes B C D E F G A, so the image loaded into slot 5 moves to
        /// slot 4.
        /// </summary>
        private void MaintainSlotTable()
        {
            slotTable.Clear();
            for (int i = 1; i < symbolCount; i++)
            {
                slotTable.Add(items[i]);
            }
            slotTable.Add(items[0]);
            items = slotTable.ToArray();
            for (int i = 0; i < items.Length; i++)
            {
                items[i].UpdateRealPosition(i);
            }
        }
    }
}
