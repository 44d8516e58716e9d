/*
 * Runs a paged swipe guide. On enter it collects children named Page0, Page1 and so on under the
 * Pages node, hides them all, and shows one at a time, starting with the first. A finger marker is
 * moved onto each shown page and pulsed in scale every frame. Left and right swipes move through
 * the pages. Moving past the last page clears gestures and pops this page. The page also pops
 * itself when a refresh message names it, and onFunction quits the app or opens a link based on
 * the button name prefix.
 */
using UnityEngine;
using UnityEngine.Events;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class DownloadPageShell : BasePage
    {
        /// <summary>
        /// Shared by onExecute, which rescales it every frame, and by the move methods, which
        /// reparent it onto the current page's tag transform.
        /// </summary>
        private UnityEngine.Transform _fingerTrans = null;

        // 左右划页面按钮
        private UnityEngine.GameObject _movePreviousObj = null;

        // 退出按钮
        private UnityEngine.GameObject _hintNormalObj = null;
        private UnityEngine.GameObject _hintPrizeObj = null;
        private UnityEngine.GameObject _exitObj = null;

        /// <summary>
        /// Lerp only approaches its target, so the pulse flips direction at these thresholds: 1.3 -
        /// 0.013 = 1.287 going out and 1 + 0.01 = 1.01 going in.
        /// </summary>
        private const float _SCALE_MIN = 1f;
        private const float _SCALE_MAX = 1.3f;
        private const float _OUT_TRHES = (_SCALE_MAX - 0.013f);
        private const float _IN_TRHES = (_SCALE_MIN + 0.01f);

        private const string _PAGES = "Pages";
        private const string _PAGE_FLAG = "Page";
        private const string _FINGER_FLAG = "Finger";
        private const string _FP_FLAG = "FP";
        private const string _NEXT_BTN = "Btn";

        private const string _ON_PREVIOUS = "onPrevious";
        private const string _HINT_NORMAL = "HintNormal";
        private const string _HINT_PRIZE = "HintPrize";
        private const string _ON_EXIT = "onExit";
        private const string _ON_CONFIRM = "onConfirm";
        private int _curIdx = 0;

        private float _fScaleFactor = _SCALE_MIN;
        /// <summary>
        /// The out phase lerps with twice this factor (0.12), so the finger grows faster than it
        /// shrinks (0.06).
        /// </summary>
        private float _fLerpFactor = 0.06f;
        private bool _bScaleOut = true;

        public bool isNormalHint = false;
        
        private List<PageInfo> _allPages = new List<PageInfo>();

        private class PageInfo
        {
            public GameObject obj;
            public Transform tagTrans;
        }

        public override void onEnter()
        {
            // If any required node is missing, nothing below runs: no swipe recognizer, no message
            // handler and no first page.
            if (!_init())
            {
                return;
            }
            // Clears earlier recognizers so only the swipe recognizer added below drives this
            // page.
            TouchKit.removeAllGestureRecognizers();

            getVarNode("Reward").SetActive(false);
            MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "hideEffect");
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);

            // _init left _curIdx at -1, so this first call shows page 0.
            _moveNext();

            TKSwipeRecognizer swept = new TKSwipeRecognizer();
            swept.gestureRecognizedEvent += (r) =>
            {
                if(r.completedSwipeDirection == TKSwipeDirection.Left)
                {
                    CustomDebug.DebugLog.Invoke("swipe direction left");
                    // Left swipes advance only from indices 0 to 2. From the last page, _moveNext
                    // ends the guide.
                    if(_curIdx >= 0 && _curIdx < 3)
                    {
                        _moveNext();
                    }
                }
                else if(r.completedSwipeDirection == TKSwipeDirection.Right)
                {
                    CustomDebug.DebugLog.Invoke("swipe direction right");
                    // Right swipes go back only from indices 1 to 3.
                    if(_curIdx > 0 && _curIdx <= 3)
                    {
                        _movePrevious();
                    }
                }
            };
            TouchKit.addGestureRecognizer(swept);
        }

        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
        }

        public override void onExecute()
        {
            if(_bScaleOut)
            {
                // Example: starting at 1.0, the first step gives 1 + (1.3 - 1) * 0.12 = 1.036.
                _fScaleFactor = Mathf.Lerp(_fScaleFactor, _SCALE_MAX, _fLerpFactor * 2);
                if(_fScaleFactor > _OUT_TRHES)
                {
                    _bScaleOut = false;
                }
            }
            else
            {
                _fScaleFactor = Mathf.Lerp(_fScaleFactor, _SCALE_MIN, _fLerpFactor);
                if(_fScaleFactor < _IN_TRHES)
                {
                    _bScaleOut = true;
                }
            }
            Vector3 scale = new Vector3(_fScaleFactor, _fScaleFactor, _fScaleFactor);
            _fingerTrans.localScale = scale;
        }

        private bool _init()
        {
            if(!_initSpecObjs())
            {
                return false;
            }

            if(!_initPages())
            {
                return false;
            }

            // Set to -1 so the first _moveNext lands on index 0 and no page is hidden beforehand.
            _curIdx = -1;
            return true;
        }

        private bool _initSpecObjs()
        {
            GameObject obj = null;
            // The finger node is required. Without it, init fails and onEnter returns early.
            obj = getVarNode(_FINGER_FLAG);
            if(obj == null)
            {
                return false;
            }
            obj.SetActive(true);
            _fingerTrans = obj.transform;

            _exitObj = getVarNode(_ON_EXIT);
            if(_exitObj == null)
            {
                return false;
            }
            _exitObj.SetActive(false);

            return true;
        }

        private bool _initPages()
        {
            // Clearing first lets a repeated onEnter rebuild the list without duplicates.
            _allPages.Clear();

            GameObject pagesObj = getVarNode(_PAGES);
            if(pagesObj == null)
            {
                return false;
            }
            Transform pagesTrans = pagesObj.transform;

            Transform tmpTrans = null;
            PageInfo info = null;
            string pagePath = null;

            int idx = 0;
            // Stops at the first missing name, so a gap (Page0, Page1, Page3) yields only two
            // pages.
            for(; true; ++idx)
            {
                pagePath = _PAGE_FLAG + idx.ToString();
                tmpTrans = pagesTrans.Find(pagePath);
                if(tmpTrans == null)
                {
                    break;
                }
                info = new PageInfo();
                info.obj = tmpTrans.gameObject;
                // The finger attaches to the page's FP child if there is one, otherwise to the
                // page itself.
                info.tagTrans = tmpTrans.Find(_FP_FLAG);
                if(info.tagTrans == null)
                {
                    info.tagTrans = tmpTrans;
                }
                _allPages.Add(info);

                info.obj.SetActive(false);
            }
            CustomDebug.DebugLog.Invoke("GuidePage count " + _allPages.Count.ToString());

            // At least three pages are needed. Two or fewer make init fail.
            if(_allPages.Count <= 2)
            {
                return false;
            }
            return true;
        }

        private void _movePrevious()
        {
            if(_curIdx >= 0 && _curIdx < _allPages.Count)
            {
                _allPages[_curIdx].obj.SetActive(false);
            }

            // Going back restarts the pulse from its largest size, shrinking.
            _fScaleFactor = _SCALE_MAX;
            _bScaleOut = false;
            _curIdx -= 1;
            if(_curIdx >= 0 && _curIdx < _allPages.Count)
            {
                _allPages[_curIdx].obj.SetActive(true);
                // Setting Transform.parent keeps the world position, so localPosition is zeroed
                // next to put the finger exactly on the tag.
                _fingerTrans.parent = _allPages[_curIdx].tagTrans;
                _fingerTrans.localPosition = Vector3.zero;
            }
        }

        private void _moveNext()
        {
            // The guard skips hiding when the index is -1 before the first page is shown.
            if(_curIdx >= 0 && _curIdx < _allPages.Count)
            {
                _allPages[_curIdx].obj.SetActive(false);
            }

            _curIdx += 1;
            if(_curIdx >= 0 && _curIdx < _allPages.Count)
            {
                _allPages[_curIdx].obj.SetActive(true);
                _fingerTrans.parent = _allPages[_curIdx].tagTrans;
                _fingerTrans.localPosition = Vector3.zero;
            }
            else if(_curIdx >= _allPages.Count)
            {
                // Reached once the index is at or above the page count.
                _guideFinished();
                MgrSingleton<PageManager>.instance.popPage(mPageName);
            }
        }

        /// <summary>
        /// Maps 1 to 5 and 4 to -1. Every other value, including 2 and 3, gives 0.
        /// </summary>
        private float _getDeviation(int nDigit)
        {
            float devi = 0;
            switch(nDigit)
            {
                case 1:
                    {
                        devi = 5;
                        break;
                    }
                case 2:
                    {
                        break;
                    }
                case 3:
                    {
                        break;
                    }
                case 4:
                    {
                        devi = -1;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return devi;
        }

        private void _guideFinished()
        {
            // Removes the swipe recognizer so no further swipes call into this page after it is
            // popped.
            TouchKit.removeAllGestureRecognizers();
        }

        private void showRewardPage()
        {
            getVarNode(_PAGES).SetActive(false);
            getVarNode("Reward").SetActive(true);
            // Puts 888 into the localized reward format string.
            this.getVar<Text>("RewardMoney").text = string.Format(LanguageController.GetString("@newUserReward"), 888);
        }

        public void onReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if(msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                // Expects the source page name first and a message name second. Shorter or null
                // arrays are ignored.
                if(msgParams != null && msgParams.Length > 1)
                {
                    string srcPageName = msgParams[0] as string;
                    string msgName = msgParams[1] as string;
                    // Only a refresh aimed at this page's own name closes it.
                    if(!string.IsNullOrEmpty(srcPageName) && srcPageName == mPageName)
                    {
                        MgrSingleton<PageManager>.instance.popPage(mPageName);
                    }
                }
            }
        }

        public override void onFunction(string name)
        {
            // Matched by prefix, so any button name starting with these letters triggers the
            // action.
            if(name.StartsWith("BtnQ"))
            {
                Application.Quit();
            }
            else if(name.StartsWith("BtnU"))
            {
                Application.OpenURL("https://download.example/app?from=singlemessage&isappinstalled=0");
            }
        }
    }
}
