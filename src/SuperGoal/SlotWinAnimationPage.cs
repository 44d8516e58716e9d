/*
 * Plays the win celebrations on the slot page: a big-win or small-win sequence that counts the
 * payout up in a text label, and a ticket-award panel with a confirm step. onEnter looks up the
 * scene nodes into fields, so it has to run before any Play or ticket method, and ClearData nulls
 * them again on exit. PlayBigWinAnim and PlaySmallWinAnim copy the payout into winAmount and start
 * a coroutine. That coroutine launches CountWinAmount and waits on the shared finishedCount flag
 * before finishing its tweens. IsAnimFinished reads false from the start of either win coroutine
 * until its last step.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class SlotWinAnimationPage : BasePage        
    {            
        /// <summary>
        /// Starts true so the page reads as idle before any win plays; ClearData also sets it back
        /// to true.
        /// </summary>
        public bool IsAnimFinished = true;

        private GameObject bigWinBG;    
        private GameObject bigWinAnimation;
        private GameObject smallWinAnimation;
        private GameObject ticketClaimObject;       
        private GameObject claimTicketObject;            
        private GameObject timeOutPanel;
        private Text bigWinAmount;            
        private Text smallWinAmount;            
        /// <summary>
        /// winAmount, delta, counter and finishedCount are shared between the win coroutines and
        /// CountWinAmount, so starting a second count while one runs resets the first one's state.
        /// </summary>
        private double winAmount = 0;
        private float delta = 0;
        private float counter = 0;
        private bool finishedCount = false;
        /// <summary>
        /// Caches the named nodes and labels for later methods; the small-win animator and the
        /// ticket text are instead fetched by name each time they are used.
        /// </summary>
        public override void onEnter()
        {                        
            bigWinAnimation = getVarNode("Bigwin");
            smallWinAnimation = getVarNode("Smallwin");
            bigWinBG = getVarNode("BigWinAmountBG");
            timeOutPanel = getVarNode("TimeOutPanel");
            bigWinAmount = getVar<Text>("BigWinAmount");
            smallWinAmount = getVar<Text>("SmallWinAmount");   
            claimTicketObject = getVarNode("mDayRewardPageBtnEffect2");
            ticketClaimObject = getVarNode("ClaimSuccess");           
        }     

        /// <summary>
        /// Nulls the cached references, stops audio and destroys the page, in that order.
        /// </summary>
        public override void onExit()
        {
            ClearData();
            AudioController.Instance.SoundStop();
            onDestroy();
        }

        public override void onFunction(string name)
        {
            if (name == "OnConfirm")
                ConfirmClaimTicket();
            else if (name == "onBackToLobby")
                PageManager.instance.sendPageMessage("SlotMachinePage", "closePage");
        }

        private void ClearData()
        {
            bigWinAnimation = null;            
            smallWinAnimation = null;
            bigWinBG = null;
            timeOutPanel = null;
            bigWinAmount = null;
            smallWinAmount = null;
            claimTicketObject = null;
            ticketClaimObject = null;
            // Resetting the flag here keeps the page reading as idle even if a win coroutine was
            // cut off before its final step.
            IsAnimFinished = true;
        }        

        #region bigwin animation
        public void PlayBigWinAnim()
        {
            // The payout is read once here, so later changes to PayAmount do not affect a count
            // already running.
            winAmount = SlotMachineManager.instance.PayAmount;
            StartCoroutine(PlayBigWin());               
        }        

        IEnumerator PlayBigWin()
        {
            IsAnimFinished = false;
            counter = 0;
            finishedCount = false;
            // Restores full scale because the previous big win ended by tweening this node down to
            // zero.
            bigWinAnimation.GetComponent<RectTransform>().localScale =new Vector3(1,1,1);
            smallWinAnimation.SetActive(false);
            bigWinAnimation.SetActive(true);

            //Start Animations
            DOTweenAnimation[] animators = bigWinAnimation.GetComponentsInChildren<DOTweenAnimation>();
            if (animators != null)
            {
                for (int i = 0; i < animators.Length; i++)
                {
                    // Rewinding first makes each child tween replay from its start instead of
                    // resuming or staying finished from the last win.
                    animators[i].DORewind();
                    animators[i].DOPlay();
                }
            }

            AudioController.Instance.SoundPlay("slotBigWin", 0.8f);
            bigWinBG.SetActive(false);
            bigWinAmount.gameObject.SetActive(false);
            // The background and amount are hidden and shrunk to zero so the DOScale calls after
            // the 0.2 s pause grow them in from nothing.
            bigWinBG.GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
            bigWinAmount.gameObject.GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
            yield return new WaitForSeconds(0.2f);

            AudioController.Instance.SoundPlay("slotWin", 0.8f);
            bigWinBG.SetActive(true);
            bigWinAmount.gameObject.SetActive(true);            

            bigWinBG.GetComponent<RectTransform>().DOScale(1, 0.3f);
            bigWinAmount.gameObject.GetComponent<RectTransform>().DOScale(1, 0.5f);
            yield return new WaitForSeconds(0.2f);

            // Runs as a separate coroutine; the loop below polls finishedCount each frame to learn
            // when the count has ended.
            StartCoroutine(CountWinAmount(bigWinAmount));

            while (!finishedCount)
            {
                yield return null;
            }
            yield return null;

            // After counting, the result stays on screen for 4.5 s, then the whole node shrinks
            // over 0.5 s; the 0.6 s wait lets that tween end before the node is deactivated.
            yield return new WaitForSeconds(4.5f);
            bigWinAnimation.GetComponent<RectTransform>().DOScale(0,0.5f);
            yield return new WaitForSeconds(0.6f);
            bigWinAnimation.SetActive(false);

            onCommentCB(true);
        }

        /// <summary>
        /// Ignores its argument and only marks the animation finished.
        /// </summary>
        private void onCommentCB(bool succ)
        {
            IsAnimFinished = true;
        }
        #endregion

        #region smallwin animation
        public void PlaySmallWinAnim()
        {
            winAmount = SlotMachineManager.instance.PayAmount;
            StartCoroutine(PlaySmallWin());
        }

        IEnumerator PlaySmallWin()
        {
            IsAnimFinished = false;
            counter = 0;
            finishedCount = false;
            bigWinAnimation.SetActive(false);
            smallWinAnimation.SetActive(true);

            //Animation
            getVarNode("SmallWinAnimator").GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, -119, -50);
            // Scaling to 1 starts only after a 0.3 s delay, while the count below starts at once.
            getVarNode("SmallWinAnimator").GetComponent<RectTransform>().DOScale(new Vector3(1, 1, 1), 0.3f).SetDelay(0.3f).SetEase(Ease.OutCubic);

            AudioController.Instance.SoundPlay("slotWin",0.8f);            
            StartCoroutine(CountWinAmount(smallWinAmount));

            //wait till the counter finished, then play animation
            while (!finishedCount)
            {
                yield return null;
            }
            yield return null;

            // Unlike the big win, these child tweens are restarted only after the count completes.
            DOTweenAnimation[] animators = smallWinAnimation.GetComponentsInChildren<DOTweenAnimation>();
            if (animators != null)
            {
                for (int i = 0; i < animators.Length; i++)
                {
                    animators[i].DORestart(false);
                }
            }
            yield return null;

            yield return new WaitForSeconds(1.5f);
            smallWinAnimation.SetActive(false);
            IsAnimFinished = true;
        }
        #endregion        

        #region tickets animation

        public void PlayWinTicket()
        {
            // this will play animtion when the player get the tickets after the win
            Text ticketText = getVar<Text>("CanClaimRewardMoney");
            // The ticket count passed into the localized format string is always 1.
            ticketText.text = string.Format(LanguageController.GetString("@obtainTournamentTicket"), 1);

            if (claimTicketObject != null)
                claimTicketObject.SetActive(false);
            if (ticketClaimObject != null)
                ticketClaimObject.SetActive(true);

            // The panel's own tween is rewound and replayed so it starts from the beginning on
            // every award.
            DOTweenAnimation animator = ticketClaimObject.GetComponent<DOTweenAnimation>();
            if (animator != null)
            {
                animator.DORewind();
                animator.DOPlay();                
            }           
        }

        public void ShowTimeOutHint()
        {
            timeOutPanel.SetActive(true);
        }

        public void HideAnimations()
        {
            if (smallWinAnimation != null && smallWinAnimation.activeInHierarchy)
                smallWinAnimation.SetActive(false);
            if (bigWinAnimation != null && bigWinAnimation.activeInHierarchy)
                bigWinAnimation.SetActive(false);
        }

        public void ClearWinTicket()
        {            
            if (ticketClaimObject != null)
            {                
                ticketClaimObject.SetActive(false);
                // Zeroing the scale leaves the panel in the same state that ConfirmClaimTicket's
                // shrink tween ends in.
                ticketClaimObject.GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
            }                        

            if (claimTicketObject != null)
                claimTicketObject.SetActive(false);
        }

        /// <summary>
        /// The 0.2 s shrink tween and the 0.2 s wait in ShowTicketAnim are the same length, so the
        /// panel is deactivated just as it reaches zero scale and the effect object takes its
        /// place.
        /// </summary>
        private void ConfirmClaimTicket()
        {
            ticketClaimObject.GetComponent<RectTransform>().DOScale(0, 0.2f).SetEase(Ease.InCubic);
            StartCoroutine(ShowTicketAnim());
        }

        IEnumerator ShowTicketAnim()
        {
            yield return new WaitForSeconds(0.2f);
            if (ticketClaimObject != null)
                ticketClaimObject.SetActive(false);

            if (claimTicketObject != null)
            {
                claimTicketObject.SetActive(true);
                DOTweenAnimation[] animators = claimTicketObject.GetComponentsInChildren<DOTweenAnimation>();
                if (animators != null)
                {
                    for (int i = 0; i < animators.Length; i++)
                    {
                        if (animators[i] != null)
                        {
                            animators[i].DORewind();
                            animators[i].DOPlay();
                        }                        
                    }
                }
            }
        }
        #endregion

        IEnumerator CountWinAmount(Text amountText)
        {
            counter = 0;
            // delta makes the count take about 100 steps, one per frame: winAmount 250 gives 2.5,
            // rounded up to 3, so the label shows 0, 3, ..., 249 and the loop stops when counter
            // reaches 252.
            delta = (int)Mathf.Ceil((float)(winAmount / 100));
            // For a zero payout ceil gives 0, which would never advance counter, so delta is
            // forced to 1 and the label shows 0 for one frame; any payout above 0 up to 100
            // already rounds to 1.
            if (delta < 1 && winAmount <= 100)
                delta = 1;

            //reset and start counter            
            amountText.text = "0";
            while (counter <= winAmount)
            {
                // Restarts the win sound whenever it has stopped, so it keeps sounding for the
                // whole count.
                if (!AudioController.Instance.IsSoundPlaying())
                    AudioController.Instance.SoundPlay("slotWin", 0.8f);               

                amountText.text = ((int)counter).ToString();
                counter += delta;
                yield return null;
            }
            // Writes the exact final value, since stepping by delta usually passes it before the
            // loop exits.
            amountText.text = ((int)winAmount).ToString();
            if (AudioController.Instance.IsSoundPlaying())
                AudioController.Instance.SoundPause("slotWin");
            // The 0.2 s pause keeps the final number on screen before finishedCount releases the
            // waiting coroutine.
            yield return new WaitForSeconds(0.2f);
            delta = 0;
            finishedCount = true;
        }
    }   
}
