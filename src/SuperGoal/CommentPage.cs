/*
 * Rating prompt page: Show builds it from its prefab, stores the two callbacks and pushes it, and
 * onInit binds the confirm and cancel buttons. Each handler pops the page first, then runs its
 * callback, so the callback runs after the prompt is gone.
 */
using System;

namespace SuperGoal
{
    /// <summary>
    /// Asks the player to rate the game: "onConfirm" runs the rate action (the app market),
    /// "onCancel" the other; either closes the page.
    /// </summary>
    [XLua.Hotfix]
    public class CommentPage : BasePage
    {
        private Action confirmAction;
        private Action cancelAction;

        public CommentPage()
        {
        }

        public override void onInit()
        {
            RegClickEvent("onConfirm", OnConfirm, 1f);
            RegClickEvent("onCancel", OnCancel, 1f);
        }

        public static void Show(Action confirm, Action cancel)
        {
            CommentPage page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<CommentPage>("CommentPage");
            // The callbacks are set after creation and before the push; either may be null, and
            // its button then only closes the page.
            page.confirmAction = confirm;
            page.cancelAction = cancel;
            MgrSingleton<PageManager>.instance.pushPage("CommentPage");
        }

        private void OnConfirm()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            if (confirmAction != null)
            {
                confirmAction();
            }
        }

        private void OnCancel()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            if (cancelAction != null)
            {
                cancelAction();
            }
        }
    }
}
