/*
 * Contact-us form page that validates the email field, sends the feedback text with the user ID
 * and UTC time through the feedback manager, and shows a success or failure result when the
 * matching page event arrives. Click handlers and both page events are registered in onInit.
 * onEnter caches the two input fields and resets the view to show the form and hide the result
 * panel, so the handlers rely on onEnter having run first.
 */
using FeedbackMessage = DRAROVO.GoalOn.Frontend.Protocol.FeedbackMessage;
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class ContactUsPage : BasePage
    {
        private InputField contactUsInputField;
        private InputField emailInputField;
        private Regex regexEmail = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");

        public ContactUsPage()
            : base()
        {
        }

        public override void onInit()
        {
            RegClickEvent("onSendSuggestions", OnSendSuggestions, 2f);
            RegClickEvent("onCloseContactUs", OnExitContactUs, 2f);
            RegClickEvent("onConfirmContactUs", OnConfirmContactUs, 2f);

            RegPageEvent("ContactUsSuccess", ContactUsSuccess);
            RegPageEvent("ContactUsFailed", ContactUsFailed);
        }

        public override void onEnter()
        {
            contactUsInputField = getVarNode("contactUsInputField").GetComponent<InputField>();
            emailInputField = getVarNode("emailInputField").GetComponent<InputField>();

            getVarNode("ContactFillContent").SetActive(true);
            getVarNode("ContactUsResultContent").SetActive(false);
        }

        private void OnSendSuggestions()
        {
            // An empty email shows the same wrong-email prompt as one that fails the pattern.
            if (string.IsNullOrEmpty(emailInputField.text))
            {
                // wrong email
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@wrongEmail", 0.0f,
                    "@confirm", "@cancel", false);
                return;
            }

            if (regexEmail.IsMatch(emailInputField.text))
            {
                // The form is hidden right away; the result panel only appears when
                // ContactUsSuccess or ContactUsFailed is raised.
                getVarNode("ContactFillContent").SetActive(false);

                // send feedback
                var feedback = new FeedbackMessage()
                {
                    Contact = emailInputField.text,
                    Content = contactUsInputField.text,
                    UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                    Time = common.DateTimeToLong(DateTime.UtcNow),
                };

                MgrSingleton<FeedbackManager>.instance.RequestFeedback(feedback);
            }
            else
            {
                // wrong email
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@wrongEmail", 0.0f,
                    "@confirm", "@cancel", false);
            }
        }

        private void OnExitContactUs()
        {
            ClosePage();
        }

        private void OnConfirmContactUs()
        {
            // Only the message text is cleared; the email field keeps its value.
            contactUsInputField.text = string.Empty;
            ClosePage();
        }

        private void ContactUsSuccess(params object[] mParams)
        {
            getVarNode("ContactUsResultContent").SetActive(true);
            getVar<Text>("resultText").text = LanguageController.GetString("@collectSuccess");
        }

        private void ContactUsFailed(params object[] mParams)
        {
            getVarNode("ContactUsResultContent").SetActive(true);
            // ConfirmIcon is hidden here, and nothing in the success path turns it back on.
            getVarNode("ConfirmIcon").SetActive(false);
            getVar<Text>("resultText").text = LanguageController.GetString("@collectFailed");
        }

        private void ClosePage()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }
}
