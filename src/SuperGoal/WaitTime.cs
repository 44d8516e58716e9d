/*
 * On Start, runs a coroutine that logs "---1" through "---6" via CustomDebug.DebugLog. Between
 * each pair of log calls it yields on CTaskExtend.WaitForSeconds(3.0f), always using the same
 * CTaskExtend instance.
 */
using UnityEngine;
using System.Collections;
using XLua;
namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class WaitTime: MonoBehaviour
    {
        // Start is called before the first frame update
        void Start()
        {
            StartCoroutine(test1());
          
        }
        IEnumerator test1()
        {
            CTaskExtend taskExtend = new CTaskExtend();
            CustomDebug.DebugLog.Invoke("---1");
            yield return taskExtend.WaitForSeconds(3.0f);
            CustomDebug.DebugLog.Invoke("---2");
            yield return taskExtend.WaitForSeconds(3.0f);
            CustomDebug.DebugLog.Invoke("---3");
            yield return taskExtend.WaitForSeconds(3.0f);
            CustomDebug.DebugLog.Invoke("---4");
            yield return taskExtend.WaitForSeconds(3.0f);
            CustomDebug.DebugLog.Invoke("---5");
            yield return taskExtend.WaitForSeconds(3.0f);
            CustomDebug.DebugLog.Invoke("---6");
        }
    }
}
