/*
 * Runs a page for claiming a tournament gift by email, with three states: binding an address,
 * waiting for activation with a resend cooldown, and showing a confirmed claim. On entry it reads
 * the claim command from the shared tournament manager and shows the matching pair of panel and
 * button group. Button presses through onFunction and UMSG_PAGE_REFRESH messages both look up a
 * string-keyed action table filled in onInit, so server replies such as "sendEmailSuccess" and
 * "claimResult" reach the same handlers as buttons. Two input fields feed emailFirst and
 * emailSecond, which HandleConfirm checks before sending. The resend countdown is a coroutine
 * whose remaining seconds are saved to the manager on exit and resumed on the next entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// Marks the class for XLua hotfix patching in stateless mode.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class GiftTournamentClaimPage : BasePage
    {
        #region Variables

        /// <summary>
        /// Each state pairs a content panel with a button group; the Initialize methods switch
        /// these six objects so that at most one pair is active.
        /// </summary>
        GameObject mailBindPanel;

        GameObject mailWaitActivationPanel;

        GameObject confirmSuccessPanel;

        GameObject mailBindButtons;

        GameObject mailWaitActivationButtons;

        GameObject confirmSuccessButtons;

        /// <summary>
        /// Used only in the wait-activation state; it is fetched in InitializeMailWaitActivation
        /// and written by SetEmail.
        /// </summary>
        Text checkMailLabel;

        Text checkMail;

        /// <summary>
        /// Used only in the confirm-success state; it is fetched in PreshowConfirmSuccess before
        /// SetEmail writes it.
        /// </summary>
        Text confirmMailLabel;

        Text confirmMail;

        ClaimGiftCommand claimCommand;

        /// <summary>
        /// The address shown in the wait and success panels and sent again by HandleResend.
        /// </summary>
        string emailToConfirm;

        //first time enter email
        string emailFirst;

        //second time check email
        string emailSecond;

        /// <summary>
        /// Cached on first use, then kept for later entries into the wait state.
        /// </summary>
        Button resendBtn;

        Text timeCounter;

        //60s
        const float sumTime = 60f;

        /// <summary>
        /// Seconds left on the resend cooldown; onExit copies it to the manager so a later entry
        /// can resume it.
        /// </summary>
        float curTime;



        /// <summary>
        /// Holds both button names and server command names, so one lookup serves onFunction and
        /// OnReceiveMessage.
        /// </summary>
        Dictionary<string, Action> ActionsMap = new Dictionary<string, Action>();

        #endregion

        #region Methods

        /// <summary>
        /// The first registration for a tag wins and a duplicate is ignored, so running onInit
        /// again does not throw.
        /// </summary>
        private void RegisterAction(string tag, Action funcCallback)
        {
            if (ActionsMap.ContainsKey(tag))
            {
                return;
            }

            ActionsMap.Add(tag, funcCallback);
        }

        /// <summary>
        /// Returns null for an unknown tag, and both callers skip it then.
        /// </summary>
        private Action GetAction(string tag)
        {
            Action value = null;

            bool getResult = ActionsMap.TryGetValue(tag, out value);

            return getResult ? value : null;
        }

        public override void onInit()
        {
            RegisterAction("CancelButton", HandleCancel);
            RegisterAction("ResendButton", HandleResend);
            RegisterAction("ConfirmButton", HandleConfirm);
            RegisterAction("OkButton", HandleOK);
            RegisterAction("CheckOkButton", HandleCheckOK);
            RegisterAction("sendEmailSuccess", SendEmailSuccess);
            RegisterAction("claimResult", ClaimPrizeResult);
            RegisterAction("closePage", ClosePage);
        }

        /// <summary>
        /// Objects are fetched before the switch because every Initialize method calls SetActive on
        /// them.
        /// </summary>
        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            InitialzieObjects();

            if (this.getVar<InputField>("Email") != null)
            {
                this.getVar<InputField>("Email").onValueChanged.AddListener(InputEmailValueChanged);
            }

            if (this.getVar<InputField>("ConfirmEmail") != null)
            {
                this.getVar<InputField>("ConfirmEmail").onValueChanged.AddListener(ConfirmEmailValueChanged);
            }

            // For None or any other value no panel is switched, so the page keeps the prefab's
            // default visibility.
            claimCommand = MgrSingleton<DRAROVOTournamentManager>.instance.claimGiftCommand;

            switch (claimCommand)
            {
                case ClaimGiftCommand.None:
                    break;
                case ClaimGiftCommand.MailBind:
                    InitializeMailBind();
                    break;
                case ClaimGiftCommand.MailWaitActivation:
                    InitializeMailWaitActivation();
                    break;
                case ClaimGiftCommand.ConfirmSuccess:
                    PreshowConfirmSuccess();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Names with no registered action are logged and then ignored.
        /// </summary>
        public override void onFunction(string name)
        {
            CustomDebug.DebugLogFormat("GiftTournamentClaimPage, onFunction {0}", name);

            Action action = GetAction(name);
            if (action != null)
            {
                action();
            }
        }

        public override void onExit()
        {
            // For example, leaving with 37 seconds left stores 37; once a countdown has run out
            // this stores 0, so nothing resumes.
            MgrSingleton<DRAROVOTournamentManager>.instance.CurrentCountTime = curTime;

            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            if (this.getVar<InputField>("Email") != null)
            {
                // RemoveAllListeners drops every listener on the field, not only the one added in
                // onEnter.
                this.getVar<InputField>("Email").onValueChanged.RemoveAllListeners();
            }

            if (this.getVar<InputField>("ConfirmEmail") != null)
            {
                this.getVar<InputField>("ConfirmEmail").onValueChanged.RemoveAllListeners();
            }

        }

        #endregion

        #region UI Logic

        /// <summary>
        /// Returns without a change for an empty or badly formatted address. Otherwise it stores
        /// the address and writes labels only in the wait or success state; in the bind state it
        /// only stores it.
        /// </summary>
        void SetEmail(string email)
        {
            if (string.IsNullOrEmpty(email))
            {
                CustomDebug.DebugLog("e-mail address is empty or null");
                return;
            }

            if (!common.CheckInputEmail(email))
            {
                CustomDebug.DebugLogError("e-mail format isn't right.");
                return;
            }
            emailToConfirm = email;
            if (claimCommand == ClaimGiftCommand.MailWaitActivation)
            {
                // The localized label gets a trailing colon: if the string is "Mailbox", the label
                // reads "Mailbox:".
                checkMailLabel.text = string.Format("{0}:", LanguageController.GetString("@checkMailboxLabel"));
                checkMail.text = emailToConfirm;
            }
            else if (claimCommand == ClaimGiftCommand.ConfirmSuccess)
            {
                confirmMailLabel.text = string.Format("{0}:", LanguageController.GetString("@checkMailboxLabel"));
                confirmMail.text = emailToConfirm;
            }
        }

        void InitialzieObjects()
        {
            mailBindPanel = getVarNode("MailBind");
            mailWaitActivationPanel = getVarNode("MailWaitActivation");
            confirmSuccessPanel = getVarNode("ConfirmSuccess");

            mailBindButtons = getVarNode("MailBindButtons");
            mailWaitActivationButtons = getVarNode("MailWaitActivationButtons");
            confirmSuccessButtons = getVarNode("ConfirmButtons");
        }

        void InitializeMailBind()
        {
            mailBindPanel.SetActive(true);
            mailWaitActivationPanel.SetActive(false);
            confirmSuccessPanel.SetActive(false);
            mailBindButtons.SetActive(true);
            mailWaitActivationButtons.SetActive(false);
            confirmSuccessButtons.SetActive(false);
        }

        /// <summary>
        /// Uses the address typed this session if there is one, else the address on the user
        /// profile.
        /// </summary>
        void InitializeMailWaitActivation()
        {
            checkMailLabel = this.getVar<Text>("CheckMailboxLabel");
            checkMail = this.getVar<Text>("ConfirmMailbox");

            if (!string.IsNullOrEmpty(emailFirst))
            {
                emailToConfirm = emailFirst;
            }
            else
            {
                emailToConfirm = MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Email;
            }
            SetEmail(emailToConfirm);

            mailBindPanel.SetActive(false);
            mailWaitActivationPanel.SetActive(true);
            confirmSuccessPanel.SetActive(false);
            mailBindButtons.SetActive(false);
            mailWaitActivationButtons.SetActive(true);
            confirmSuccessButtons.SetActive(false);

            if (resendBtn == null)
            {
                resendBtn = this.getVar<Button>("ResendButton");
            }

            if (timeCounter == null)
            {
                timeCounter = this.getVar<Text>("TimeCounter");
            }

            // The countdown restarts only when a saved time is left; otherwise the resend button
            // stays as it is.
            if (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentCountTime > 0)
            {
                StopAllCoroutines();
                StartCoroutine(TimeCountDown());
            }
        }

        /// <summary>
        /// Hides all six objects and shows the success pair only if the claim is already marked
        /// Claimed. Otherwise the page stays blank until a claimResult message shows success or
        /// closes it on error.
        /// </summary>
        void PreshowConfirmSuccess()
        {
            confirmMailLabel = this.getVar<Text>("ConfirmEmailLabel");
            confirmMail = this.getVar<Text>("UserEmail");

            mailBindPanel.SetActive(false);
            mailWaitActivationPanel.SetActive(false);
            confirmSuccessPanel.SetActive(false);
            mailBindButtons.SetActive(false);
            mailWaitActivationButtons.SetActive(false);
            confirmSuccessButtons.SetActive(false);

            // Kept here so ClaimPrizeResult can show this address once the claim succeeds.
            emailToConfirm = MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Email;

            if (MgrSingleton<DRAROVOTournamentManager>.instance.ClaimState == GiftClaimState.Claimed)
            {
                InitializeConfirmSuccess();
                SetEmail(emailToConfirm);
            }
        }

        void InitializeConfirmSuccess()
        {
            mailBindPanel.SetActive(false);
            mailWaitActivationPanel.SetActive(false);
            confirmSuccessPanel.SetActive(true);
            mailBindButtons.SetActive(false);
            mailWaitActivationButtons.SetActive(false);
            confirmSuccessButtons.SetActive(true);
        }

        void ClosePage()
        {
            MgrSingleton<PageManager>.instance.popPage("GiftTournamentClaimPage");
        }
        #endregion

        #region Handlers

        void HandleCancel()
        {
            ClosePage();
        }

        /// <summary>
        /// Works only in the wait state; each resend starts the cooldown again, from the saved time
        /// if it is above zero, else from 60.
        /// </summary>
        void HandleResend()
        {
            if (claimCommand == ClaimGiftCommand.MailWaitActivation)
            {
                MgrSingleton<MailBindPageManager>.instance.SendEmailToServer(emailToConfirm);

                StopAllCoroutines();
                StartCoroutine(TimeCountDown());
            }
        }

        private void HandleConfirm()
        {
            //mail bind , but mail is not empty and not same
            if (claimCommand == ClaimGiftCommand.MailBind)
            {
                if (string.IsNullOrEmpty(emailFirst) || string.IsNullOrEmpty(emailSecond))
                {
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, LanguageController.GetString("@emailEmpty"), 2f, "@confirm", "@cancel");
                    return;
                }

                if (!common.CheckInputEmail(emailFirst))
                {
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, LanguageController.GetString("@emailWrong1"), 2f, "@confirm", "@cancel");
                    return;
                }

                if (!common.CheckInputEmail(emailSecond))
                {
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, LanguageController.GetString("@emailWrong2"), 2f, "@confirm", "@cancel");
                    return;
                }

                if (emailFirst == emailSecond)
                {
                    emailToConfirm = emailFirst;

                    // The server reply comes back later as the "sendEmailSuccess" command.
                    MgrSingleton<MailBindPageManager>.instance.SendEmailToServer(emailFirst);
                }
                else
                {
                    // The prompt's callback pops the PromptPage when it runs.
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty,
                     "@emailNotMatch", 0.0f, "@confirm", "@cancel", false, null, null, null, () =>
                     {
                         MgrSingleton<PageManager>.instance.popPage("PromptPage");
                     });
                }
            }
        }

        private void HandleOK()
        {
            ClosePage();
        }

        private void HandleCheckOK()
        {
            ClosePage();
        }

        /// <summary>
        /// Empty values are ignored, so clearing the field keeps the last non-empty text. Typing
        /// "ab" and then deleting both characters leaves emailFirst as "a".
        /// </summary>
        private void InputEmailValueChanged(string content)
        {
            if (!string.IsNullOrEmpty(content))
            {
                emailFirst = content;
            }
        }

        private void ConfirmEmailValueChanged(string content)
        {
            if (!string.IsNullOrEmpty(content))
            {
                emailSecond = content;
            }
        }

        /// <summary>
        /// In the bind state a sent address means binding worked, so it asks for the reward using
        /// the current match and tournament ids; that result arrives as "claimResult".
        /// </summary>
        private void SendEmailSuccess()
        {
            //confirm information
            if (claimCommand == ClaimGiftCommand.MailWaitActivation)
            {
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, "@sendEmailSuccess", 2f, "@confirm", "@cancel");
            }
            else if (claimCommand == ClaimGiftCommand.MailBind)
            {
                //mail bind success here
                MgrSingleton<TournamentManager>.instance.ClaimTournamentReward(MgrSingleton<MatchPageManager>.instance.MatchID, MgrSingleton<MatchPageManager>.instance.getCurTournamentId());
            }
        }

        /// <summary>
        /// Reads the result the manager stored before the message was sent.
        /// </summary>
        private void ClaimPrizeResult()
        {
            DRAROVO.GoalOn.Frontend.Protocol.TournamentErrorCode error = MgrSingleton<DRAROVOTournamentManager>.instance.ClaimGiftResult;

            if (claimCommand == ClaimGiftCommand.ConfirmSuccess)
            {
                // In the confirm state this closes a loading page before the result is handled.
                MgrSingleton<PageManager>.instance.PopLoadingPage();
            }

            if (error == DRAROVO.GoalOn.Frontend.Protocol.TournamentErrorCode.None)
            {
                // Marking Claimed lets a later PreshowConfirmSuccess show success at once.
                MgrSingleton<DRAROVOTournamentManager>.instance.ClaimState = GiftClaimState.Claimed;

                if (claimCommand == ClaimGiftCommand.MailBind)
                {
                    //refresh UI
                    MgrSingleton<DRAROVOTournamentManager>.instance.claimGiftCommand = ClaimGiftCommand.MailWaitActivation;
                    // The local copy must change before InitializeMailWaitActivation, because
                    // SetEmail only fills the wait labels when claimCommand is MailWaitActivation.
                    // The manager copy makes the next entry open in that state.
                    claimCommand = ClaimGiftCommand.MailWaitActivation;

                    InitializeMailWaitActivation();
                    // Stopping first keeps two countdowns from both lowering the shared curTime
                    // and running the timer at double speed.
                    StopAllCoroutines();
                    StartCoroutine(TimeCountDown());
                }
                else if (claimCommand == ClaimGiftCommand.MailWaitActivation)
                {
                    //do nothing
                }
                else if (claimCommand == ClaimGiftCommand.ConfirmSuccess)
                {
                    InitializeConfirmSuccess();
                    SetEmail(emailToConfirm);
                }
            }
            else
            {
                // The error code is shown for 2 seconds. In the confirm state no panel is visible,
                // so the page closes.
                CustomDebug.DebugLogFormat("bind failed with error: {0}", error);
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)error, 2f);

                if (claimCommand == ClaimGiftCommand.ConfirmSuccess)
                {
                    ClosePage();
                }
            }
        }

        /// <summary>
        /// Starts from the saved time if it is above zero, else 60, and lowers it before showing
        /// it. A fresh start shows 59 first and 0 last, waiting one second after each, so about 60
        /// seconds pass. A saved 37.5 shows 36, because the cast truncates.
        /// </summary>
        IEnumerator TimeCountDown()
        {
            timeCounter.gameObject.SetActive(true);

            if (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentCountTime > 0f)
            {
                curTime = MgrSingleton<DRAROVOTournamentManager>.instance.CurrentCountTime;
            }
            else
            {
                curTime = sumTime;
            }

            while (curTime > 0f)
            {
                curTime -= 1;
                timeCounter.text = string.Format("({0}s)", (int)curTime);

                // The resend button stays disabled for every tick of the countdown.
                if (resendBtn.interactable == true)
                {
                    resendBtn.interactable = false;
                }

                yield return new WaitForSeconds(1);
            }

            resendBtn.interactable = true;
            // The saved time is cleared so a finished countdown does not resume on the next entry.
            if (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentCountTime > 0f)
            {
                MgrSingleton<DRAROVOTournamentManager>.instance.CurrentCountTime = 0f;
            }

            timeCounter.gameObject.SetActive(false);
        }

        /// <summary>
        /// Expects the page name as the first value and a command tag as the second. Messages for
        /// other pages, or with fewer than two values, are ignored, and values that are not strings
        /// become null.
        /// </summary>
        private void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            switch (msg)
            {
                case eUIMessage.UMSG_PAGE_REFRESH:

                    if (msgParams != null && msgParams.Length > 1)
                    {
                        var pageName = msgParams[0] as string;
                        var commandName = msgParams[1] as string;

                        if (!string.IsNullOrEmpty(pageName) && pageName == mPageName)
                        {
                            Action action = this.GetAction(commandName);
                            if (action != null)
                            {
                                // invoke the handle function
                                action();
                            }
                        }
                    }
                    break;
            }
        }

        #endregion
    }

}
