/*
 * Draws and drives one entry in the promotion list: its name, a corner badge, a red point and a
 * selected highlight. The owner builds it with a PromotionInfo and a list index. onEnter registers
 * the UMSG_PAGE_REFRESH handler and the click, then InitData fills the entry. Index 0 starts
 * selected. A click loads or sets the current promotion in PromotionManager, records its ID and
 * calls refreshPage with this item's index. OnReceiveMessage turns that message into selection:
 * the matching index highlights and marks the entry read, "refreshRedPoint" reloads info and the
 * red point, and any other value removes the highlight.
 */
using System;
using System.Collections;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class PromotionItem : BasePage
    {
        #region Fields
        /// <summary>
        /// Replaced by RefreshPromotionInfo only when the manager's current info has the same
        /// PromotionID.
        /// </summary>
        private PromotionInfo promotionInfo;

        /// <summary>
        /// Corner badge flags. After InitData at most one of them is true, because each color case
        /// sets one flag or none.
        /// </summary>
        bool isHot;
        bool isLimit;
        bool isAdvance;

        /// <summary>
        /// Position in the list. Index 0 starts selected, and its string form is the value refresh
        /// messages compare against.
        /// </summary>
        int index;
        GameObject redPoint;

        /// <summary>
        /// Taken from the initial info in InitData. It stays fixed because a replacement info is
        /// accepted only when its ID is equal.
        /// </summary>
        long promotionID;
        #endregion

        #region Constructor

        /// <summary>
        /// Only stores its arguments; no UI is touched until onEnter.
        /// </summary>
        public PromotionItem(PromotionInfo info, int idx)
        {
            promotionInfo = info;
            index = idx;
        }

        #endregion

        #region LifeTimeFunc

        /// <summary>
        /// The handler registered here is removed in onExit. redPoint must be cached before
        /// InitData, because HandleRedPoint writes to it.
        /// </summary>
        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            RegClickEvent("onClick", OnClick);
            redPoint = getVarNode("promotionRedPoint");
            // Reset so that a notice, an unlisted type or missing data ends with no badge shown.
            isHot = false;
            isLimit = false;
            isAdvance = false;
            InitData();
        }

        #endregion

        #region Init

        private void InitData()
        {
            string promotionName = string.Empty;
            string promotionTheme = string.Empty;

            //默认选中第一个
            if (index == 0)
            {
                // For the first item, RefreshRedPoint stores 0 for a notice before HandleRedPoint
                // reads the table, so the default-selected notice shows no red point. Other items
                // only read, and their selectedImage keeps whatever state it already had.
                getVarNode("selectedImage").SetActive(true);
                RefreshRedPoint();
                HandleRedPoint();
            }
            else
            {
                HandleRedPoint();
            }

            promotionID = promotionInfo.PromotionID;

            // Every type except Notice reads the same PromotionCommonInfo fields from its own
            // sub-message. If that sub-message or its common info is null, the name and theme stay
            // empty and no badge is set. Types not listed leave both empty as well.
            switch (promotionInfo.PromotionType)
            {
                // ConsumePromotion
                case PromotionType.Promotion_Type_Consume_Single:
                case PromotionType.Promotion_Type_Consume_Accumulated:
                    if (promotionInfo.ConsumePromotion != null && promotionInfo.ConsumePromotion.PromotionCommonInfo != null)
                    {
                        promotionName = promotionInfo.ConsumePromotion.PromotionCommonInfo.PromotionName;
                        promotionTheme = promotionInfo.ConsumePromotion.PromotionCommonInfo.HotDescription;

                        // Color to badge: Red sets hot, Green sets limit, Blue sets advance, and
                        // None clears all three. The same mapping repeats for each promotion
                        // family below.
                        switch (promotionInfo.ConsumePromotion.PromotionCommonInfo.CornerColor)
                        {
                            case PromotionCornerColor.Promotion_CornerColor_None:
                                isHot = false;
                                isLimit = false;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Red:
                                isHot = true;
                                isLimit = false;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Green:
                                isHot = false;
                                isLimit = true;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Blue:
                                isHot = false;
                                isLimit = false;
                                isAdvance = true;
                                break;
                        }
                    }
                    break;
                // SignInPromotion
                case PromotionType.Promotion_Type_SignIn_Fixed:
                case PromotionType.Promotion_Type_SignIn_Continuous:
                case PromotionType.Promotion_Type_SignIn_Accumulated:
                    // Fixed, continuous and accumulated sign-ins all share the SignInPromotion
                    // sub-message.
                    if (promotionInfo.SignInPromotion != null && promotionInfo.SignInPromotion.PromotionCommonInfo != null)
                    {
                        promotionName = promotionInfo.SignInPromotion.PromotionCommonInfo.PromotionName;
                        promotionTheme = promotionInfo.SignInPromotion.PromotionCommonInfo.HotDescription;

                        switch (promotionInfo.SignInPromotion.PromotionCommonInfo.CornerColor)
                        {
                            case PromotionCornerColor.Promotion_CornerColor_None:
                                isHot = false;
                                isLimit = false;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Red:
                                isHot = true;
                                isLimit = false;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Green:
                                isHot = false;
                                isLimit = true;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Blue:
                                isHot = false;
                                isLimit = false;
                                isAdvance = true;
                                break;
                        }
                    }
                    break;
                // ExchangePromotion
                case PromotionType.Promotion_Type_Exchange_Coin:
                case PromotionType.Promotion_Type_Exchange_Prop:
                    // Coin and prop exchanges both read ExchangePromotion.
                    if (promotionInfo.ExchangePromotion != null && promotionInfo.ExchangePromotion.PromotionCommonInfo != null)
                    {
                        promotionName = promotionInfo.ExchangePromotion.PromotionCommonInfo.PromotionName;
                        promotionTheme = promotionInfo.ExchangePromotion.PromotionCommonInfo.HotDescription;

                        switch (promotionInfo.ExchangePromotion.PromotionCommonInfo.CornerColor)
                        {
                            case PromotionCornerColor.Promotion_CornerColor_None:
                                isHot = false;
                                isLimit = false;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Red:
                                isHot = true;
                                isLimit = false;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Green:
                                isHot = false;
                                isLimit = true;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Blue:
                                isHot = false;
                                isLimit = false;
                                isAdvance = true;
                                break;
                        }
                    }
                    break;
                // Notice
                case PromotionType.Promotion_Type_Notice:
                    // A notice has only a Title, so the theme stays empty and no badge shows.
                    if (promotionInfo.Notice != null)
                    {
                        promotionName = promotionInfo.Notice.Title;

                        isHot = false;
                        isLimit = false;
                        isAdvance = false;
                    }
                    break;
                // MatchPromotion
                case PromotionType.Promotion_Type_Match_Recommend:
                    // Match recommendations read MatchPromotion.
                    if (promotionInfo.MatchPromotion != null && promotionInfo.MatchPromotion.PromotionCommonInfo != null)
                    {
                        promotionName = promotionInfo.MatchPromotion.PromotionCommonInfo.PromotionName;
                        promotionTheme = promotionInfo.MatchPromotion.PromotionCommonInfo.HotDescription;

                        switch (promotionInfo.MatchPromotion.PromotionCommonInfo.CornerColor)
                        {
                            case PromotionCornerColor.Promotion_CornerColor_None:
                                isHot = false;
                                isLimit = false;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Red:
                                isHot = true;
                                isLimit = false;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Green:
                                isHot = false;
                                isLimit = true;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Blue:
                                isHot = false;
                                isLimit = false;
                                isAdvance = true;
                                break;
                        }
                    }
                    break;
                // RechargePromotion
                case PromotionType.Promotion_Type_Recharge_Fixed:
                case PromotionType.Promotion_Type_Recharge_Single:
                case PromotionType.Promotion_Type_Recharge_Accumulated:
                    // Fixed, single and accumulated recharges share RechargePromotion.
                    if (promotionInfo.RechargePromotion != null && promotionInfo.RechargePromotion.PromotionCommonInfo != null)
                    {
                        promotionName = promotionInfo.RechargePromotion.PromotionCommonInfo.PromotionName;
                        promotionTheme = promotionInfo.RechargePromotion.PromotionCommonInfo.HotDescription;

                        switch (promotionInfo.RechargePromotion.PromotionCommonInfo.CornerColor)
                        {
                            case PromotionCornerColor.Promotion_CornerColor_None:
                                isHot = false;
                                isLimit = false;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Red:
                                isHot = true;
                                isLimit = false;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Green:
                                isHot = false;
                                isLimit = true;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Blue:
                                isHot = false;
                                isLimit = false;
                                isAdvance = true;
                                break;
                        }
                    }
                    break;
                // RechargeFirstPromotion
                case PromotionType.Promotion_Type_Recharge_First:
                    // First recharge has its own RechargeFirstPromotion sub-message, separate from
                    // the other recharge types.
                    if (promotionInfo.RechargeFirstPromotion != null && promotionInfo.RechargeFirstPromotion.PromotionCommonInfo != null)
                    {
                        promotionName = promotionInfo.RechargeFirstPromotion.PromotionCommonInfo.PromotionName;
                        promotionTheme = promotionInfo.RechargeFirstPromotion.PromotionCommonInfo.HotDescription;

                        switch (promotionInfo.RechargeFirstPromotion.PromotionCommonInfo.CornerColor)
                        {
                            case PromotionCornerColor.Promotion_CornerColor_None:
                                isHot = false;
                                isLimit = false;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Red:
                                isHot = true;
                                isLimit = false;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Green:
                                isHot = false;
                                isLimit = true;
                                isAdvance = false;
                                break;
                            case PromotionCornerColor.Promotion_CornerColor_Blue:
                                isHot = false;
                                isLimit = false;
                                isAdvance = true;
                                break;
                        }
                    }
                    break;

            }

            getVar<Text>("Name").text = promotionName;

            // The same theme is written into all three badge texts. The flags below decide which
            // badge object is active.
            getVar<Text>("hotText").text = promotionTheme;
            getVar<Text>("limitText").text = promotionTheme;
            getVar<Text>("advanceText").text = promotionTheme;

            getVarNode("hotImage").SetActive(isHot);
            getVarNode("limitImage").SetActive(isLimit);
            getVarNode("advanceImage").SetActive(isAdvance);
        }
        #endregion

        #region OnClick Action

        /// <summary>
        /// Notices only: stores 0 for this MessageID in the manager's red-point data, the value
        /// HandleRedPoint treats as "no red point". Other types are unaffected.
        /// </summary>
        private void RefreshRedPoint()
        {
            if (promotionInfo.PromotionType == PromotionType.Promotion_Type_Notice)
            {
                MgrSingleton<DRAROVOPromotionRedPointManager>.instance.UpdatePromotionRedPointData(promotionInfo.MessageID, 0);
            }
        }

        /// <summary>
        /// For a notice, the red point shows only when the stored value, read as text and parsed,
        /// equals 1. If the MessageID is not in the table, redPoint is left as it was. Any other
        /// type shows the red point unless HideRedPoint is true.
        /// </summary>
        private void HandleRedPoint()
        {
            if (promotionInfo.PromotionType == PromotionType.Promotion_Type_Notice)
            {
                Hashtable hashTable = MgrSingleton<DRAROVOPromotionRedPointManager>.instance.RedPointData;

                if (hashTable.ContainsKey(promotionInfo.MessageID))
                {
                    if (int.Parse(hashTable[promotionInfo.MessageID].ToString()) == 1)
                    {
                        redPoint.SetActive(true);
                    }
                    else
                    {
                        redPoint.SetActive(false);
                    }
                }
            }
            else
            {
                redPoint.SetActive(promotionInfo.HideRedPoint? false : true);
            }
        }

        /// <summary>
        /// Removes the handler added in onEnter, then runs the base exit and destroys the item.
        /// </summary>
        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            base.onExit();
            onDestroy();
        }

        /// <summary>
        /// A non-notice is fetched through GetOnePromotion. A notice already carries its data, so
        /// it becomes the current info and PromotionPage is told to refresh. In both cases the
        /// current ID is recorded, then refreshPage carries this index so that OnReceiveMessage
        /// selects this entry and clears the highlight on others that receive it.
        /// </summary>
        private void OnClick()
        {
            if (promotionInfo.PromotionType != PromotionType.Promotion_Type_Notice)
            {
                MgrSingleton<PromotionManager>.instance.GetOnePromotion(promotionInfo.PromotionProperty, promotionInfo.PromotionType, promotionID);
            }
            else
            {
                MgrSingleton<PromotionManager>.instance.SetCurrentPromotionInfo(promotionInfo);
                MgrSingleton<PageManager>.instance.sendPageMessage("PromotionPage", "RefreshPromotionData");
            }
            MgrSingleton<PromotionManager>.instance.SetCurrentPromotionID(promotionID);
            MgrSingleton<PageManager>.instance.refreshPage("PromotionItem", index.ToString());
        }
        #endregion

        #region Message Handler Func

        /// <summary>
        /// Adopts the manager's current info only if it is for this item's promotion, so other
        /// entries keep their own data.
        /// </summary>
        private void RefreshPromotionInfo()
        {
            PromotionInfo info = MgrSingleton<PromotionManager>.instance.CurrentPromotionInfo;
            if (promotionID == info.PromotionID)
            {
                promotionInfo = info;
            }          
        }

        /// <summary>
        /// Needs at least two parameters, with the first equal to mPageName. Example for an item
        /// with index 2: a second value of "2" highlights it and marks a notice read.
        /// "refreshRedPoint" reloads info and the red point without changing the highlight. "0"
        /// removes the highlight.
        /// </summary>
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                // Fewer than two parameters, or a first one that is not a string matching
                // mPageName, makes the message do nothing here.
                if (msgParams != null && msgParams.Length > 1)
                {
                    string param1 = msgParams[0] as string;
                    string param2 = msgParams[1] as string;
                    if (!string.IsNullOrEmpty(param1) && param1 == mPageName)
                    {
                        if (param2 == index.ToString())
                        {
                            getVarNode("selectedImage").SetActive(true);
                            RefreshRedPoint();
                            HandleRedPoint();
                        }
                        else if (param2 == "refreshRedPoint")
                        {
                            RefreshPromotionInfo();
                            HandleRedPoint();
                        }
                        else
                        {
                            getVarNode("selectedImage").SetActive(false);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
