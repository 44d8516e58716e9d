/*
 * Drives a loading screen made of a slider, a hint label, a percentage label and a size label.
 * Progress reaches the slider in two ways: it is polled each frame from a WWW download or the
 * getProgress callback, or it is pushed through progressAction, which onInit binds to _onProgress.
 * Entering the page caches the widgets, zeroes the slider, drops any previous download and pops
 * the loading page; exiting removes the page-refresh handler and calls onDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class ProgressPage : BasePage 
    {
        public Action<string,float> progressAction;

        private float _timer = 300f;
        private Slider mSlider = null;
        private Text mHint = null;
        private const string _URL_PREFIX = "http:";
        private float _curValue = 0;
        private float _time = 0;
        private List<string> LoginMessageList;
        private Slider _mSlider;
        private bool isLogin = false;
        private int listCount;

        public WWW wwwDownloadServerRes;

        public Func<float> getProgress;

        private Text mPercentage;

        private Text mAssetBundleSize;

        public DownloadPageShell _downpage;

        public ProgressPage()
            : base()
        {

        }

        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
            mSlider = getVarNode("mSlider").GetComponent<Slider>();
            mHint = getVarNode("mHint").GetComponent<Text>();
            mPercentage = getVarNode("mPercentage").GetComponent<Text>();
            mAssetBundleSize = getVarNode("mAssetBundleSize").GetComponent<Text>();
            _curValue = mSlider.value = 0;

            wwwDownloadServerRes = null;

            MgrSingleton<PageManager>.instance.PopLoadingPage();
        }

        public override void onExecute()
        {
            // getProgress is read after the download, so when both are set the callback's value is
            // shown; either one also overwrites what _onProgress set.
            if (wwwDownloadServerRes != null) { mSlider.value = wwwDownloadServerRes.progress; }
            if (getProgress != null)
            {
                mSlider.value = getProgress();
            }
            // Mathf.Round works on the scaled value: 0.456 becomes 45.6 and is shown as "46%".
            mPercentage.text = Mathf.Round(mSlider.value * 100) + "%";
        }

        public void setAssetBundleSize(long s)
        {
            // Unity's object test is false for a missing or destroyed label, so nothing is written
            // in that case.
            if (mAssetBundleSize)
            {
                // Sizes under 512 KiB show nothing; larger ones are divided by 1 MiB with integer
                // division, so 3,500,000 bytes shows "3MB" and 600 KiB shows "0MB".
                if (s < 512 * 1024)
                    mAssetBundleSize.text = string.Empty;
                else
                {
                    s /= 1024 * 1024;
                    mAssetBundleSize.text = s + "MB";
                }
            }
        }

        public void setAssetBundleSize(string fileName, long s)
        {
            if (mAssetBundleSize)
            {
                if (s < 512 * 1024)
                    mAssetBundleSize.text = string.Empty;
                else
                {
                    s /= 1024 * 1024;
                    // Same rule as the one-argument overload, with a trailing space after "MB".
                    mAssetBundleSize.text = string.Format("{0}MB ", s);
                }
            }
        }

        public void setAssetBundleSize(string s)
        {
            if (mAssetBundleSize)
            {
                mAssetBundleSize.text = s;
            }
        }

        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
            onDestroy();
        }

        public override void onInit()
        {
            progressAction = _onProgress;
        }

        public void onReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                if (msgParams != null && msgParams.Length > 1)
                {
                    string pageName = msgParams[0] as string;
                    string refreshType = msgParams[1] as string;

                    if (!string.IsNullOrEmpty(pageName))
                    {
                        if (pageName == mPageName)
                        {
                        }
                    }
                }
            }
        }

        public void setHintText(string hint)
        {
            mHint.text = hint;
        }

        private void _onProgress(string hint, float progress)
        {
            // Null hints, "NA" and text starting with "http:" keep the current hint; a negative
            // progress leaves the slider unchanged, so hint and progress can be updated
            // separately.
            if (hint != null && hint != "NA" && !hint.StartsWith(_URL_PREFIX))
                mHint.text = hint;

            if (progress >= 0)
            {
                _curValue = progress;
                mSlider.value = _curValue;
            }
        }

        private void callback()
        {
            // Quits the running player.
            Application.Quit();
        }
    }

}
