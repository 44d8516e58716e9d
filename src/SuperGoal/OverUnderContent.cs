/*
 * Builds the over/under market section: it shows a suspended overlay when the market is suspended
 * and creates one OneOverUnderContent cell per selection under the OverUnderParent node.
 * SetCurrentGameMarket must be called before onEnter; otherwise no cells are created. Refresh
 * messages addressed to this page are looked up in a table of named actions filled in onInit. The
 * exit, data and position actions each forward the same function name to the "OneOverUnderContent"
 * page so the cells follow.
 */
using System.Collections.Generic;
using System;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine;
using SuperGoal;
using DG.Tweening;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class OverUnderContent : BasePage
	{
	    /// <summary>
	    /// These three names are the only refresh functions this page responds to.
	    /// </summary>
	    public override void onInit()
	    {
		   _addFuncAction("exit", ExitPage);
           _addFuncAction("refreshData", RefreshData);
           _addFuncAction("refreshPosition", RefreshPosition);
	    }
		private GameMarket curGameMarket = null;
        private GameObject suspendedBG;
        private Transform contentParent;

        // Key: funcName, Value: callback
        Dictionary<string, Action> _onFunctionActions = new Dictionary<string, Action>();

        /// 添加Function调用接口
        void _addFuncAction(string tag, Action funcCallback)
        {
            // The first callback registered for a tag wins; later ones with the same tag are
            // ignored.
            if (_onFunctionActions.ContainsKey(tag))
                return;

            _onFunctionActions.Add(tag, funcCallback);
        }
        /// 获取Function调用接口
        Action _getFuncAction(string tag)
        {
            Action outValue = null;
            bool IsContain = _onFunctionActions.TryGetValue(tag, out outValue);
            // Returns null for an unknown tag, and the caller skips it.
            return IsContain ? outValue : null;
        }
	    public void SetCurrentGameMarket(GameMarket market)
        {
            curGameMarket = market;
        }

        public override void onEnter ()
		{
           	// Removed in onExit, after ClearData.
           	registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            InitObject();
            InitSingleContent();
		}

		void InitObject()
		{
		    contentParent = getVarNode("OverUnderParent").GetComponent<Transform>();
            suspendedBG = getVarNode("SuspendedBG");
		}

		void InitSingleContent()
		{
		    if (curGameMarket != null)
		    {
		        // On entry a suspended market always tells TradingPage to suspend its current
		        // selection, whereas RefreshData only does so while the current rule type is
		        // over/under.
		        if (MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(curGameMarket.State))
		        {
		            suspendedBG.SetActive(false);
		        }
		        else
		        {
		            suspendedBG.SetActive(true);
		            MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "suspendedCurrentSelection");
		        }

		        for (int i = 0; i < curGameMarket.Selections.Count; ++i)
		        {
		            // The cell's selection and market are assigned before its prefab is loaded and
		            // onEnter runs, because its InitUI reads them immediately.
		            OneOverUnderContent pageView = new OneOverUnderContent();
		            pageView.currentGameSelection = curGameMarket.Selections[i];
		            pageView.currentGameMarket = curGameMarket;
                    pageView.loadPrefabs("OneOverUnderContent", false, true);
                    pageView.setParent(contentParent);
                    // Vector3.one converts implicitly to a Vector2 of (1, 1).
                    pageView.getContainer().GetComponent<RectTransform>().sizeDelta = Vector3.one;
                    pageView.onEnter();
		        }
		    }
		}

		public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
		{
			if (msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                if (msgParams != null && msgParams.Length > 1)
                {
                    string pageName = msgParams[0] as string;
                    string functionName = msgParams[1] as string;
                    if (!string.IsNullOrEmpty(pageName) && pageName == mPageName)
                    {
                        // Function names without a registered action are ignored.
                        var cb = _getFuncAction(functionName);
                        if(cb != null)
                            cb();
                    }
                }
            }
		}

		public override void onExit()
		{
			ClearData();
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
		}

		void ClearData()
		{
		    curGameMarket = null;
		    contentParent = null;
		}

		/// <summary>
		/// The cells are told to exit before this page unregisters and destroys itself.
		/// </summary>
		void ExitPage()
		{
		    MgrSingleton<PageManager>.instance.refreshPage("OneOverUnderContent", "exit");
            onExit();
            onDestroy();
		}

		void RefreshData()
		{
		    // The market is re-read on every refresh, so the overlay follows TradingManager's
		    // latest state before the cells are told to refresh.
		    curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_OverUnder];
            if(MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(curGameMarket.State))
            {
                suspendedBG.SetActive(false);
            }else
            {
                suspendedBG.SetActive(true);
                if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_OverUnder)
                {
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "suspendedCurrentSelection");
                }
            }
            MgrSingleton<PageManager>.instance.refreshPage("OneOverUnderContent", "refreshData");
		}

		void RefreshPosition()
		{
			// Unlike RefreshData, the cells refresh first, and the overlay uses the stored
			// curGameMarket without re-reading it.
			MgrSingleton<PageManager>.instance.refreshPage("OneOverUnderContent", "refreshPosition");
            if (MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(curGameMarket.State))
            {
                suspendedBG.SetActive(false);
            }
            else
            {
                suspendedBG.SetActive(true);
            }
		}
	}
}
