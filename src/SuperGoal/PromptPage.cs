/*
 * Shows a prompt inside a page, either a dialog that waits for a button or a timed message that
 * closes itself, and closes it with animations before running a caller-supplied callback. Callers
 * fill the fields through SetMessage, setMessage or setCustomMessage before the page is entered.
 * onEnter then lays out one style with InitPromptPage and collects the close animations and their
 * longest running time with InitializeObjects. Button presses arrive through onFunction and timed
 * prompts close through a coroutine; both store an action in curAction and go through
 * ClosePromptPage, where isClosing lets only the first request proceed. DelayExec pops the page
 * once the close animations have had time to finish, and only then invokes the chosen action,
 * while refreshPage offers a second layout path keyed by the numeric pageType over the Style1 to
 * Style7 nodes.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    internal class PromptPage : BasePage
    {
        private string title;

        private string message;

        /// <summary>
        /// Seconds a timed prompt stays fully visible before its shrink or fade begins; both
        /// BeginDOTween overloads wait this long first.
        /// </summary>
        private float destroyedTimeInterval;

        private Action automaticAction;

        private Action confirmAction;

        private Action cancelAction;

        private Action closeAction;

        /// <summary>
        /// Action picked by a close request and invoked by DelayExec after the page is popped;
        /// InitPromptPage resets it to null, so a close whose callback is null runs nothing.
        /// </summary>
        private Action curAction;

        private PromptType type;

        private DOTweenAnimation pageBGAnim;

        private DOTweenAnimation pageScaleAnim;

        private DOTweenAnimation pageScaleAnim2;

        /// <summary>
        /// Seconds DelayExec waits before popping; InitializeObjects overwrites the 0.3 default
        /// with the closecolor animation's duration plus delay and raises it for any longer
        /// closescale animation.
        /// </summary>
        private float delay = 0.3f;

        private string btn;

        private int messageType;

        private bool isDisplayCloseBtn;

        /// <summary>
        /// Selects which of Style1 to Style7 refreshPage shows; a value outside 1 to 7 matches no
        /// branch and changes nothing.
        /// </summary>
        private int pageType;

        private string confirmBtn;

        private string cancelBtn;

        private bool haveTwoBtn;

        private bool haveCloseBtn;

        /// <summary>
        /// Together with posY, the local position given to the background of styles 4, 5 and 7; the
        /// pair (0, 0) leaves the prefab's position in place.
        /// </summary>
        private float posX;

        private float posY;

        /// <summary>
        /// Hex colour without the leading # that refreshPage places inside the rich-text tag for
        /// style 7.
        /// </summary>
        private string color = "FFD322";

        /// <summary>
        /// Set by the first ClosePromptPage call so that a later button press or timer cannot
        /// replay the animations or pop the page a second time.
        /// </summary>
        private bool isClosing;

        /// <summary>
        /// Stores everything InitPromptPage and the close paths read, so it must be called before
        /// the page is entered. When no close action is passed, the close button reuses the confirm
        /// action, so closing a one-button prompt runs the confirm callback.
        /// </summary>
        public void SetMessage(PromptType _type, string _title, string _message, float _timeInterval, string _confirmBtn, string _cancelBtn, bool _haveTwoBtn = false, Action _automaticAction = null, Action _confirmAction = null, Action _cancelAction = null, Action _closeAction = null)
        {
            type = _type;
            title = _title;
            message = _message;
            destroyedTimeInterval = _timeInterval;
            confirmBtn = _confirmBtn;
            cancelBtn = _cancelBtn;
            haveTwoBtn = _haveTwoBtn;
            automaticAction = _automaticAction;
            confirmAction = _confirmAction;
            cancelAction = _cancelAction;
            if (_closeAction == null)
            {
                closeAction = _confirmAction;
            }
            else
            {
                closeAction = _closeAction;
            }
        }

        /// <summary>
        /// InitPromptPage may start the self-close coroutine, but that coroutine yields before
        /// doing anything, so InitializeObjects still sets pageBGAnim, the scale animations and
        /// delay before ClosePromptPage can need them.
        /// </summary>
        public override void onEnter()
        {
            InitPromptPage();
            InitializeObjects();
        }

        private void InitPromptPage()
        {
            // Both style roots are hidden first so a reused page instance never shows the previous
            // prompt's style next to the new one.
            Dictionary<string, bool> dictionary = new Dictionary<string, bool>();
            dictionary.Add("Style-1", false);
            dictionary.Add("Style-2", false);
            common.setNodesVisible(this, dictionary);
            PromptType promptType = type;
            switch (promptType)
            {
                // The text-only style has no buttons; it closes itself after destroyedTimeInterval
                // through BeginDOTween.
                case PromptType.PROMPT_PURE_TEXT:
                    this.getVar<Text>("promptTxt-2").text = message;
                    getVarNode("Style-2").SetActive(true);
                    StartCoroutine(BeginDOTween("Style-2"));
                    break;
                case PromptType.PROMPT_NO_TITLE:
                case PromptType.PROMPT_HAVE_TITLE:
                case PromptType.CLOSE_CONFIRM:
                case PromptType.Daily:
                    this.getVar<Text>("promptTxt-1").text = message;
                    getVarNode("Style-1").SetActive(true);
                    // The single close button carries the confirm label, matching SetMessage,
                    // which falls back to the confirm action for close.
                    Dictionary<string, string> dictText = new Dictionary<string, string>
                {
                    {
                        "promptTxt-1",
                        message
                    },
                    {
                        "cancelTxt",
                        cancelBtn
                    },
                    {
                        "confirmTxt",
                        confirmBtn
                    },
                    {
                        "closeTxt",
                        confirmBtn
                    },
                    {
                        "titleTxt",
                        title
                    }
                };
                    common.setTextLabel(this, dictText);
                    // With two buttons, cancel and confirm are shown; otherwise only the close
                    // button is shown, and it runs closeAction.
                    if (haveTwoBtn)
                    {
                        Dictionary<string, bool> dictionary2 = new Dictionary<string, bool>();
                        dictionary2.Add("onCancel", true);
                        dictionary2.Add("onConfirm", true);
                        dictionary2.Add("onClose", false);
                        common.setNodesVisible(this, dictionary2);
                    }
                    else
                    {
                        Dictionary<string, bool> dictionary3 = new Dictionary<string, bool>();
                        dictionary3.Add("onCancel", false);
                        dictionary3.Add("onConfirm", false);
                        dictionary3.Add("onClose", true);
                        common.setNodesVisible(this, dictionary3);
                    }
                    break;
            }
            // Title visibility depends only on whether a title was given, for every prompt type
            // including the text-only style.
            if (string.IsNullOrEmpty(title))
            {
                getVarNode("titleTxt").SetActive(false);
            }
            else
            {
                getVarNode("titleTxt").SetActive(true);
            }
            // Clears what a previous showing of this instance left behind, so a reopened prompt
            // can close again and does not run the old callback.
            curAction = null;
            isClosing = false;
        }

        /// <summary>
        /// Finds the close animations by id and sets delay to the longest duration plus delay among
        /// them; for example closecolor 0.2 + 0 and closescale 0.25 + 0.1 give a delay of 0.35. If
        /// several components share an id, the last one found is kept.
        /// </summary>
        private void InitializeObjects()
        {
            DOTweenAnimation[] components = getVarNode("mask").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < components.Length; i++)
            {
                if (components[i].id == "closecolor")
                {
                    pageBGAnim = components[i];
                    // The closecolor value is taken without comparison, so it replaces whatever
                    // delay held; the two scale loops below can only raise it.
                    delay = components[i].duration + components[i].delay;
                }
            }
            DOTweenAnimation[] components2 = getVarNode("Style-1").GetComponents<DOTweenAnimation>();
            for (int j = 0; j < components2.Length; j++)
            {
                if (components2[j].id == "closescale")
                {
                    pageScaleAnim = components2[j];
                    if (components2[j].duration + components2[j].delay > delay)
                    {
                        delay = components2[j].duration + components2[j].delay;
                    }
                }
            }
            DOTweenAnimation[] components3 = getVarNode("Style-2").GetComponents<DOTweenAnimation>();
            for (int k = 0; k < components3.Length; k++)
            {
                if (!(components3[k].id == "closescale"))
                {
                    continue;
                }
                pageScaleAnim2 = components3[k];
                if (components3[k].duration + components3[k].delay > delay)
                {
                    delay = components3[k].duration + components3[k].delay;
                }
            }
        }

        /// <summary>
        /// Timer for the text-only style: after destroyedTimeInterval the style root shrinks to
        /// zero over 0.1 s, and only when that finishes does ClosePage enter the normal close path.
        /// </summary>
        private IEnumerator BeginDOTween(string pageName)
        {
            yield return new WaitForSeconds(destroyedTimeInterval);
            getVarNode(pageName).transform.DOScale(Vector3.zero, 0.1f).OnComplete(delegate
            {
                ClosePage();
            });
        }

        /// <summary>
        /// Timed closes choose automaticAction; when none was supplied, curAction keeps its current
        /// value, which is null after InitPromptPage.
        /// </summary>
        private void ClosePage()
        {
            if (automaticAction != null)
            {
                curAction = automaticAction;
            }
            ClosePromptPage();
        }

        /// <summary>
        /// name matches the button nodes InitPromptPage shows; each branch picks its callback when
        /// one is set and then requests the shared close, and any other name is ignored.
        /// </summary>
        public override void onFunction(string name)
        {
            if (name == "onClose")
            {
                if (closeAction != null)
                {
                    curAction = closeAction;
                }
                ClosePromptPage();
            }
            else if (name == "onConfirm")
            {
                if (confirmAction != null)
                {
                    curAction = confirmAction;
                }
                ClosePromptPage();
            }
            else if (name == "onCancel")
            {
                if (cancelAction != null)
                {
                    curAction = cancelAction;
                }
                ClosePromptPage();
            }
        }

        /// <summary>
        /// Plays the background fade and the scale-out of whichever style is active, then hands
        /// timing to DelayExec. It relies on InitializeObjects having found these animations; when
        /// an id is absent from its node, the matching field is never assigned.
        /// </summary>
        private void ClosePromptPage()
        {
            // This guard stops the page from being popped twice and the callback from running
            // twice when a button and the timer both fire.
            if (isClosing)
            {
                return;
            }
            isClosing = true;
            pageBGAnim.DOPlay();
            if (getVarNode("Style-1").activeInHierarchy)
            {
                pageScaleAnim.DOPlay();
            }
            if (getVarNode("Style-2").activeInHierarchy)
            {
                pageScaleAnim2.DOPlay();
            }
            StartCoroutine(DelayExec());
        }

        /// <summary>
        /// Waiting delay lets the close animations finish first; the page is popped before the
        /// callback runs, so the callback sees this page already removed.
        /// </summary>
        private IEnumerator DelayExec()
        {
            yield return new WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            if (curAction != null)
            {
                curAction();
            }
        }

        /// <summary>
        /// Fade-out for refreshPage's timed styles: after destroyedTimeInterval the Image on the
        /// "PromptPage" node fades to zero alpha over 1 s, then the page is popped and
        /// automaticAction is called directly, bypassing curAction and the isClosing guard.
        /// </summary>
        private IEnumerator BeginDOTween(string text, string image)
        {
            yield return new WaitForSeconds(destroyedTimeInterval);
            // Tweens built with auto-kill off and paused do not start on their own; only the
            // "PromptPage" image tween below is restarted and awaited.
            DG.Tweening.Tween tweenText = this.getVar<Text>(text).DOFade(0f, 1f).SetAutoKill(false).Pause();
            DG.Tweening.Tween tweenImge = this.getVar<Image>(image).DOFade(0f, 1f).SetAutoKill(false).Pause();
            DG.Tweening.Tween tweenImage1 = getVarNode("PromptPage").GetComponent<Image>().DOFade(0f, 1f).SetAutoKill(false)
                .Pause();
            tweenImage1.Restart();
            yield return tweenImage1.WaitForCompletion();
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            if (automaticAction != null)
            {
                automaticAction();
            }
        }

        /// <summary>
        /// Fills the fields refreshPage reads for its dialog styles; unlike SetMessage it sets
        /// neither automaticAction nor closeAction.
        /// </summary>
        public void setMessage(int _pageType, string _title, string _message, string _confirmBtn, string _cancelBtn, Action _confirmAction, Action _cancelAction, float _disappearedTime, bool _haveTwoBtn)
        {
            pageType = _pageType;
            title = _title;
            message = _message;
            confirmBtn = _confirmBtn;
            cancelBtn = _cancelBtn;
            confirmAction = _confirmAction;
            cancelAction = _cancelAction;
            destroyedTimeInterval = _disappearedTime;
            haveTwoBtn = _haveTwoBtn;
        }

        /// <summary>
        /// Setup for the timed styles: the same callback is stored as both confirm and automatic
        /// action, so it runs when the message fades out, and the default lifetime is 3 seconds.
        /// </summary>
        public void setCustomMessage(int _pageType, string _message, float _posX = 0, float _posY = 0, Action _action = default(Action), float _disappearedTime = 3, string _color = "")
        {
            pageType = _pageType;
            message = _message;
            posX = _posX;
            posY = _posY;
            confirmAction = _action;
            automaticAction = _action;
            destroyedTimeInterval = _disappearedTime;
            // A null or empty colour falls back to Const.defaultColor rather than keeping the
            // previous value.
            color = ((!string.IsNullOrEmpty(_color)) ? _color : Const.defaultColor);
        }

        /// <summary>
        /// Each branch builds the full visibility map for all seven style nodes, so exactly one is
        /// shown. Styles 1, 2 and 6 are dialogs that wait for input; styles 3, 4, 5 and 7 start the
        /// fade coroutine and remove themselves.
        /// </summary>
        private void refreshPage()
        {
            if (pageType == 1)
            {
                Dictionary<string, string> dictText = new Dictionary<string, string>
            {
                {
                    "mTitle_Style1",
                    title
                },
                {
                    "mPrompt_Style1",
                    message
                },
                {
                    "mConfirmTxt1_Style1",
                    confirmBtn
                },
                {
                    "mConfirmTxt2_Style1",
                    confirmBtn
                },
                {
                    "mCancelTxt_Style1",
                    cancelBtn
                }
            };
                common.setTextLabel(this, dictText);
                Dictionary<string, bool> dictionary = new Dictionary<string, bool>();
                dictionary.Add("Style1", true);
                dictionary.Add("Style2", false);
                dictionary.Add("Style3", false);
                dictionary.Add("Style4", false);
                dictionary.Add("Style5", false);
                dictionary.Add("Style6", false);
                dictionary.Add("Style7", false);
                common.setNodesVisible(this, dictionary);
                // Only one button container is active at a time; the one-button layout reuses the
                // confirm label for its single button.
                if (haveTwoBtn)
                {
                    Dictionary<string, bool> dictionary2 = new Dictionary<string, bool>();
                    dictionary2.Add("oneBtnContainer_Style1", false);
                    dictionary2.Add("twoBtnContainer_Style1", true);
                    common.setNodesVisible(this, dictionary2);
                }
                else
                {
                    Dictionary<string, bool> dictionary3 = new Dictionary<string, bool>();
                    dictionary3.Add("oneBtnContainer_Style1", true);
                    dictionary3.Add("twoBtnContainer_Style1", false);
                    common.setNodesVisible(this, dictionary3);
                }
            }
            else if (pageType == 2)
            {
                Dictionary<string, string> dictText = new Dictionary<string, string>
            {
                {
                    "mPrompt_Style2",
                    message
                },
                {
                    "mConfirmTxt1_Style2",
                    confirmBtn
                },
                {
                    "mConfirmTxt2_Style2",
                    confirmBtn
                },
                {
                    "mCancelTxt_Style2",
                    cancelBtn
                }
            };
                common.setTextLabel(this, dictText);
                Dictionary<string, bool> dictionary4 = new Dictionary<string, bool>();
                dictionary4.Add("Style1", false);
                dictionary4.Add("Style2", true);
                dictionary4.Add("Style3", false);
                dictionary4.Add("Style4", false);
                dictionary4.Add("Style5", false);
                dictionary4.Add("Style6", false);
                dictionary4.Add("Style7", false);
                common.setNodesVisible(this, dictionary4);
                // Same container switch as style 1, applied to the Style2 nodes.
                if (haveTwoBtn)
                {
                    Dictionary<string, bool> dictionary5 = new Dictionary<string, bool>();
                    dictionary5.Add("oneBtnContainer_Style2", false);
                    dictionary5.Add("twoBtnContainer_Style2", true);
                    common.setNodesVisible(this, dictionary5);
                }
                else
                {
                    Dictionary<string, bool> dictionary6 = new Dictionary<string, bool>();
                    dictionary6.Add("oneBtnContainer_Style2", true);
                    dictionary6.Add("twoBtnContainer_Style2", false);
                    common.setNodesVisible(this, dictionary6);
                }
            }
            else if (pageType == 3)
            {
                this.getVar<Text>("mPrompt_Style3").text = message;
                Dictionary<string, bool> dictionary7 = new Dictionary<string, bool>();
                dictionary7.Add("Style1", false);
                dictionary7.Add("Style2", false);
                dictionary7.Add("Style3", true);
                dictionary7.Add("Style4", false);
                dictionary7.Add("Style5", false);
                dictionary7.Add("Style6", false);
                dictionary7.Add("Style7", false);
                common.setNodesVisible(this, dictionary7);
                StartCoroutine(BeginDOTween("mPrompt_Style3", "Style3BG"));
            }
            else if (pageType == 4)
            {
                // Style 4 always uses this fixed colour tag; the color field is read only by style
                // 7.
                this.getVar<Text>("mPrompt_Style4").text = "<color=#FFD322>" + message + "</color>";
                Dictionary<string, bool> dictionary8 = new Dictionary<string, bool>();
                dictionary8.Add("Style1", false);
                dictionary8.Add("Style2", false);
                dictionary8.Add("Style3", false);
                dictionary8.Add("Style4", true);
                dictionary8.Add("Style5", false);
                dictionary8.Add("Style6", false);
                dictionary8.Add("Style7", false);
                common.setNodesVisible(this, dictionary8);
                // The background is moved only when a position was given; the (0, 0) defaults of
                // setCustomMessage keep the prefab's placement.
                if (posX != 0f || posY != 0f)
                {
                    this.getVar<Image>("Style4BG").rectTransform.localPosition = new Vector3(posX, posY, 0f);
                }
                StartCoroutine(BeginDOTween("mPrompt_Style4", "Style4BG"));
            }
            else if (pageType == 5)
            {
                this.getVar<Text>("mPrompt_Style5").text = message;
                Dictionary<string, bool> dictionary9 = new Dictionary<string, bool>();
                dictionary9.Add("Style1", false);
                dictionary9.Add("Style2", false);
                dictionary9.Add("Style3", false);
                dictionary9.Add("Style4", false);
                dictionary9.Add("Style5", true);
                dictionary9.Add("Style6", false);
                dictionary9.Add("Style7", false);
                common.setNodesVisible(this, dictionary9);
                if (posX != 0f || posY != 0f)
                {
                    this.getVar<Image>("Style5BG").rectTransform.localPosition = new Vector3(posX, posY, 0f);
                }
                StartCoroutine(BeginDOTween("mPrompt_Style5", "Style5BG"));
            }
            else if (pageType == 6)
            {
                // Style 6 fills the title and both labels but neither toggles button containers
                // nor starts a timer, so in the code here it closes only through onFunction.
                Dictionary<string, string> dictText = new Dictionary<string, string>
            {
                {
                    "mTitle_Style6",
                    title
                },
                {
                    "mPrompt_Style6",
                    message
                },
                {
                    "mConfirmTxt_Style6",
                    confirmBtn
                },
                {
                    "mCancelTxt_Style6",
                    cancelBtn
                }
            };
                common.setTextLabel(this, dictText);
                Dictionary<string, bool> dictionary10 = new Dictionary<string, bool>();
                dictionary10.Add("Style1", false);
                dictionary10.Add("Style2", false);
                dictionary10.Add("Style3", false);
                dictionary10.Add("Style4", false);
                dictionary10.Add("Style5", false);
                dictionary10.Add("Style6", true);
                dictionary10.Add("Style7", false);
                common.setNodesVisible(this, dictionary10);
            }
            else if (pageType == 7)
            {
                // With the default color, the message Goal becomes <color=#FFD322>Goal</color>.
                this.getVar<Text>("mPrompt_Style7").text = "<color=#" + color + ">" + message + "</color>";
                Dictionary<string, bool> dictionary11 = new Dictionary<string, bool>();
                dictionary11.Add("Style1", false);
                dictionary11.Add("Style2", false);
                dictionary11.Add("Style3", false);
                dictionary11.Add("Style4", false);
                dictionary11.Add("Style5", false);
                dictionary11.Add("Style6", false);
                dictionary11.Add("Style7", true);
                common.setNodesVisible(this, dictionary11);
                if (posX != 0f || posY != 0f)
                {
                    this.getVar<Image>("Style7BG").rectTransform.localPosition = new Vector3(posX, posY, 0f);
                }
                StartCoroutine(BeginDOTween("mPrompt_Style7", "Style7BG"));
            }
        }

        /// <summary>
        /// Nothing is reset on exit; InitPromptPage clears curAction and isClosing on the next
        /// entry.
        /// </summary>
        public override void onExit()
        {
        }
    }
}
