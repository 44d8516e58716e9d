/*
 * Wraps a DownloadThreadWWW that saves a URL into a downloadTmp folder under the persistent data
 * path, and exposes coroutines and properties that poll it. Either the two-argument constructor or
 * Download builds the target path and the thread object. After that, waitSize, waitDone, isDone
 * and Progress read that object's state each frame, and text reads the saved file once it exists.
 * The parameterless constructor leaves m_thread null, so those members need one of the other two
 * to have run first.
 */
using System;
using System.IO;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using XLua;
using System.Net;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class WWWEx
    {
        /// <summary>
        /// -1 means the size is not known yet; waitSize and Download copy the thread's value into
        /// it.
        /// </summary>
        public long fileSize = -1;
        private string curDownloadFile;
        public string destPath;
        private DownloadThreadWWW m_thread;

        /// <summary>
        /// Yields each frame until the thread reports a size of zero or more and copies it into
        /// fileSize; if the thread finishes first, fileSize keeps its old value.
        /// </summary>
        public IEnumerator waitSize()
        {
            while (!m_thread.isDone)
            {
                if (m_thread.fileSize >= 0)
                {
                    fileSize = m_thread.fileSize;
                    yield break;
                }
                yield return null;
            }
        }

        public bool isDone
        {
            get
            {
                return m_thread.isDone;
            }
        }

        public IEnumerator waitDone()
        {
            while (!m_thread.isDone)
            {
                yield return null;
            }
            if (!m_thread.isDone)
            {
                CustomDebug.DebugLogError("m_thread.isDone  :" + m_thread.isDone);
                _error = true;
            }
            CustomDebug.DebugLog("m_thread.isDone  :" + m_thread.isDone);
        }

        public bool _error;
        public WWWEx()
        {
        }

        float progress;
        string _text;
        public WWWEx(string _url,int ver)
        {
            _text = null;

            // This sets the process-wide default connection limit per ServicePoint, so it affects
            // every other System.Net request as well.
            System.Net.ServicePointManager.DefaultConnectionLimit = 1000;

            curDownloadFile = System.IO.Path.GetFileName(_url);
            string fileName = curDownloadFile;
            string DownloadTmpPath = DownLoadUtil.GetPersistentDataPath() + "/downloadTmp/";
            if (!Directory.Exists(DownloadTmpPath))
            {
                Directory.CreateDirectory(DownloadTmpPath);
            }
            // For a URL ending in /res/ui.bundle this gives <persistent
            // path>/downloadTmp/ui.bundle; URLs sharing a final file name map to the same
            // destPath.
            destPath = (DownloadTmpPath + fileName);
            string sourceUrl = _url;
            CustomDebug.DebugLog("save des:" + destPath);
            m_thread = new DownloadThreadWWW(sourceUrl, destPath,ver);
        }

        public IEnumerator Download(string _url,int ver)
        {
            _text = null;

            System.Net.ServicePointManager.DefaultConnectionLimit = 1000;

            curDownloadFile = System.IO.Path.GetFileName(_url);
            string fileName = curDownloadFile;
            // Uses Application.persistentDataPath directly, whereas the constructor goes through
            // DownLoadUtil.GetPersistentDataPath.
            string DownloadTmpPath = Application.persistentDataPath + "/downloadTmp/";
            if (!Directory.Exists(DownloadTmpPath))
            {
                Directory.CreateDirectory(DownloadTmpPath);
            }
            destPath = (DownloadTmpPath + fileName);
            string sourceUrl = _url;
            CustomDebug.DebugLog("save des:" + destPath);
            m_thread = new DownloadThreadWWW(sourceUrl, destPath, ver);

            // Copies fileSize every frame, so it follows the thread's value, including -1 before
            // the size is known, until isDone.
            while (!m_thread.isDone)
            {
                fileSize = m_thread.fileSize;
                yield return null;
            }
            if (!m_thread.isDone)
            {
                CustomDebug.DebugLogError("m_thread.isDone  :" + m_thread.isDone);
                _error = true;
            }
            CustomDebug.DebugLog("m_thread.isDone  :" + m_thread.isDone);
        }
        
       

        public float Progress
        {
            get
            {
                return m_thread.Progress;
            }
        }
        public bool error
        {
            get
            {
                return _error;
            }
            set
            {
                
                _error = value;
            }
        }

        public string text
        {
            get
            {
                // File contents are cached in _text, but an empty file leaves _text empty, so it
                // is read again on every access.
                if (string.IsNullOrEmpty(_text))
                {
                    // Before the download has written the file, this returns null.
                    if (!File.Exists(destPath))
                    {
                        return null;
                    }
                    StreamReader sr;
                    try
                    {
                        sr = new StreamReader(destPath, false);
                    }
                    catch (Exception e)
                    {
                        CustomDebug.DebugLogError(e.ToString());
                        return null;
                    }
                    _text = sr.ReadToEnd();
                    sr.Close();
                }
                
                return _text;
            }
        }
    }
}
