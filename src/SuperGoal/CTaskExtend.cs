/*
 * Provides a coroutine that waits on wall-clock time from DateTime.Now, yielding each frame until
 * strictly more than the given number of seconds has passed.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class CTaskExtend
    {
        public IEnumerator WaitForSeconds(float second)
        {
            DateTime start = DateTime.Now;
            while (true)
            {
                TimeSpan ts = DateTime.Now - start;
                if (ts.TotalSeconds > second)
                {
                    break;
                }
                yield return null;
            }
        }
    }
}
