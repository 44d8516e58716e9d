/*
 * Wraps a Unity WWW request with automatic retries. The URL constructor starts the request, and
 * waitDone drives it, replacing mWWW with a fresh request after each failure. Progress, error and
 * text read whichever WWW is current at the time.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using XLua;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class WWWSimple
    {
        /// <summary>
        /// With the default of 10, a URL gets at most 11 attempts: the first plus ten retries.
        /// </summary>
        public int maxRetry = 10;
        public float retryInterval = 0.5F;
        public long fileSize = -1;

        public string destPath;
        private bool isComplete;
        public WWW mWWW;
        public string m_url;
        private int mRetryTimes;
        /// <summary>
        /// fileSize is never assigned in this class, so this only waits for completion.
        /// </summary>
        public IEnumerator waitSize()
        {
            yield return waitDone();
        }
        public IEnumerator waitDone()
        {
            while (!isComplete)
            {
                // Yielding a WWW makes Unity resume the coroutine once that request finishes.
                yield return mWWW;
                if (mWWW.isDone)
                {
                    if (mWWW.error != null)
                    {
                        CustomDebug.DebugLogErrorFormat(" download {0} faild!  {1}", m_url, mWWW.url);
                        if (maxRetry > mRetryTimes)
                        {
                            mRetryTimes += 1;
                            mWWW = new WWW(m_url);
                            // The new request is already running while this pause elapses.
                            yield return new WaitForSeconds(retryInterval);
                        }
                        else
                        {
                            CustomDebug.DebugLogErrorFormat(" download {0} Error! ", m_url);
                            // Ends with isComplete still false, and error keeps the last request's
                            // message.
                            yield break;
                        }
                    }
                    else
                    {
                        isComplete = true;
                    }
                }
            }
        }

        public float Progress
        {
            get
            {
                return mWWW.progress;
            }
        }
        public string error
        {
            get
            {
                return mWWW.error;
            }
        }

        public string text
        {
            get
            {
                return mWWW.text;
            }
        }
        public WWWSimple()
        {
        }

        float progress;
        public bool _error;
        public WWWSimple(string _url)
        {
            isComplete = false;
            mRetryTimes = 0;
            mWWW = new WWW(_url);
            m_url = _url;
        }
    }

}
