/*
 * Runs a cup-and-coin guessing minigame: the coin starts under cup 0, the cups are shuffled by
 * jump animations, and the player taps the cup they think hides it. onEnter builds four cup
 * instances, records their resting positions and resets the page; a coin or free start sends a
 * start request whose callback begins the first stage. Each stage runs resetAllCups and then a
 * chain of pairwise swaps in _swapCup, with clicks ignored through isMoving until the shuffle
 * ends. A right guess raises the stage and shuffles again with shorter, more numerous swaps.
 * Losing the last health point reports the reached stage through a complete request and opens a
 * game-over page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// Page controller for the cup minigame; its state lives in instance fields plus the static
    /// free-play counter, and the coroutines below run on this component.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class CupCoinPage : BasePage
    {
        
        GameObject panelCuptmp;
        GameObject cupParent;
        GameObject TextTitle;
        GameObject panelSart;
        GameObject panelScene;
        GameObject panelTitle;
        GameObject panelLevel;
        GameObject panelGuessPrompt;
        GameObject btnCoinPlay;
        GameObject btnFreePlay;

        Text txtStage;
        Text txtHealth;
        Text txtGamePrompt;
        Text txtCastCoin;
        Text txtFreePlayTimes;

        /// <summary>
        /// Anchored x offsets for the four cups, applied once when the cups are created.
        /// </summary>
        int[] posArrayInt = new int[]{50, 150, 250, 350};
        /// <summary>
        /// World positions of the four slots, read from the cups after creation; resetAllCups and
        /// DoSwapAnim jump cups to these positions.
        /// </summary>
        Vector3[] posArray;

        /// <summary>
        /// PROMPT_FADE_TIME is the length of each text fade and PROMPT_STAY_TIME is the wait after
        /// starting it, so a fade-in finishes 0.5 s before the fade-out begins.
        /// </summary>
        float PROMPT_FADE_TIME = 0.5f;
        float PROMPT_STAY_TIME = 1f;

        int CoinPlayCast = 100;

        int curHealth;
        /// <summary>
        /// Read through casts to int in BeginStage and kept in sync with txtStage by the CurStage
        /// setter.
        /// </summary>
        SafeInt curStage;

        /// <summary>
        /// Indexed by cup identity and never reordered; each cup's own index field holds the slot
        /// it currently occupies.
        /// </summary>
        CupItem[] cupItemArray = new CupItem[4];
        /// <summary>
        /// Starts true, so taps are ignored until the first shuffle completes.
        /// </summary>
        bool isMoving = true;

        GameMachineAccount gameInfo;
        /// <summary>
        /// Set by the start-game callback and sent back in OnGameOver to close the same round.
        /// </summary>
        long transactionID;

        float cupMoveSpeedBase = 0.12f;
        float cupMoveSpeedStep = 0.22f;
        int cupMoveTimesBase = 8;
        int beginHeardStage = 16;

        /// <summary>
        /// The setter refreshes txtHealth, so decrements made through the property appear at once.
        /// </summary>
        public int CurHealth
        {
            get { return curHealth; }
            set
            {
                curHealth = value;
                txtHealth.text = CurHealth.ToString();
            }
        }

        public int CurStage
        {
            get { return curStage; }
            set
            {
                curStage = value;
                txtStage.text = CurStage.ToString();
            }
        }

        /// <summary>
        /// Wires events, finds UI nodes and creates the cups before SetGameInit, which needs
        /// panelGuessPrompt and the text fields to exist.
        /// </summary>
        public override void onEnter()
        {
            SetGameData();
            PageManager.instance.ShowAllPushPage(false);
            RegPageEvent("SetGameInit", SetGameInit);
            RegClickEvent("btnClose", OnCloseClick);
            RegClickEvent("btnPre", OnPre);
            panelSart = getVarNode("panelSart");
            panelScene = getVarNode("panelScene");
            panelTitle = getVarNode("panelTitle");
            panelLevel = getVarNode("panelLevel");
            panelGuessPrompt = getVarNode("panelGuessPrompt");
            panelCuptmp = getVarNode("panelCuptmp");
            cupParent = getVarNode("cupParent");
            TextTitle = getVarNode("TextTitle");
            txtStage = getVar<Text>("txtStage");
            txtHealth = getVar<Text>("txtHealth");
            txtCastCoin = getVar<Text>("txtCastCoin");
            txtFreePlayTimes = getVar<Text>("txtFreePlayTimes");
            btnCoinPlay = getVarNode("btnCoinPlay");
            btnFreePlay = getVarNode("btnFreePlay");
            RegClickEvent("btnCoinPlay", OnBtnCoinPlay);
            RegClickEvent("btnFreePlay", OnBtnFreePlay);
            RegClickEvent("onCupCoinRank", OnCupCoinRank);
            txtGamePrompt = getVar<Text>("txtGamePrompt");
            // Each cup is cloned from the template, placed at its anchored x, given its slot index
            // and bound to OnClickCup.
            for (int i = 0; i < 4; i++){
                cupItemArray[i] = GameObject.Instantiate(panelCuptmp).GetComponent<CupItem>();
                common.addToParent(cupItemArray[i].transform, cupParent.transform);
                cupItemArray[i].rectTransform.anchoredPosition = new Vector3(posArrayInt[i],0,0);
                cupItemArray[i].gameObject.SetActive(true);
                cupItemArray[i].index = i;
                EventTriggerListener.Get(cupItemArray[i].gameObject).onClick = OnClickCup;
            }
            // Slot positions are captured 0.01 s later, not in the loop; they must be filled
            // before the first BeginStage moves any cup.
            LuaMgr.instance.DelayCall(resetCupItems, 0.01f);
            SetGameInit();
            AudioController.Instance.BGMPlay("cupCoin/cupCoinBGM", 0.2f);
        }

        void UpdateText()
        {
            txtHealth.text = CurHealth.ToString();
            txtStage.text = CurStage.ToString();
        }

        /// <summary>
        /// Taps arriving while a shuffle or reveal runs are dropped; otherwise the chosen cup's
        /// result is played as a coroutine.
        /// </summary>
        void OnClickCup(GameObject go, PointerEventData eventData)
        {
            if (isMoving)
            {
                return;
            }
            var item = go.GetComponent<CupItem>();
            StartCoroutine(OnSelectCup(item));
        }

        /// <summary>
        /// Plays the right or wrong sound, reveals the tapped cup, then branches to pass, game over
        /// or retry of the same stage.
        /// </summary>
        IEnumerator OnSelectCup(CupItem item)
        {
            if (item.hasCoin)
            {
                CustomDebug.DebugLog(" guess right! ");
                AudioController.Instance.SoundPlay("cupCoin/cupCoinRight", 0.8f);
            }
            else
            {
                AudioController.Instance.SoundPlay("cupCoin/cupCoinWrong", 0.8f);
            }

            // Set before the reveal so a second tap cannot start another selection during the
            // animation.
            isMoving = true;
            panelGuessPrompt.SetActive(false);

            yield return item.ShowCoinAnim();

            if (item.hasCoin)
            {
                CustomDebug.DebugLog(" guess right! ");
                OnGameStagePass();
                yield break;
            }
            else
            {
                // With the starting health of 1 from SetGameInit, one miss ends the round; a
                // higher health would instead go through OnGameStageLost.
                CurHealth -= 1;
                if (curHealth <= 0)
                {
                    yield return OnGameOver();
                    yield break;
                }
            }

            yield return OnGameStageLost();
        }

        

        IEnumerator OnGameStageLost()
        {
            txtGamePrompt.text = LanguageController.GetString("@cupPromptFail" + CurHealth);
            txtGamePrompt.color = new Color(1f, 1f, 1f, 0f);
            txtGamePrompt.DOColor(new Color(1f, 1f, 1f, 1f), PROMPT_FADE_TIME);
            yield return new WaitForSeconds(PROMPT_STAY_TIME);
            txtGamePrompt.DOColor(new Color(1f, 1f, 1f, 0f), PROMPT_FADE_TIME);
            yield return new WaitForSeconds(PROMPT_STAY_TIME);

            BeginStage();
        }


        void resetCupItems()
        {
            posArray = getPosArray();
        }

        /// <summary>
        /// Restarts a shuffle at the current stage without changing health or stage.
        /// </summary>
        void OnPre()
        {
            BeginStage();
        }

        void OnGameStagePass()
        {
            StartCoroutine(_OnGameStagePass());
        }

        /// <summary>
        /// Shows the pass prompt, then a stage announcement, then starts the next shuffle.
        /// </summary>
        IEnumerator _OnGameStagePass()
        {
            // The pass key uses the stage just cleared, for example "@cupPromptPass3", because the
            // increment comes on the next line; the announcement below shows the new stage.
            txtGamePrompt.text = LanguageController.GetString("@cupPromptPass" + CurStage);
            CurStage++;
            txtGamePrompt.color = new Color(1f, 1f, 1f, 0f);
            txtGamePrompt.DOColor(new Color(1f, 1f, 1f, 1f), PROMPT_FADE_TIME);
            yield return new WaitForSeconds(PROMPT_STAY_TIME);
            txtGamePrompt.DOColor(new Color(1f, 1f, 1f, 0f), PROMPT_FADE_TIME);
            yield return new WaitForSeconds(PROMPT_STAY_TIME);

            txtGamePrompt.text = LanguageController.GetString("@cupPromptStage") + CurStage;
            txtGamePrompt.DOColor(new Color(1f, 1f, 1f, 1f), PROMPT_FADE_TIME);
            yield return new WaitForSeconds(PROMPT_STAY_TIME);
            txtGamePrompt.DOColor(new Color(1f, 1f, 1f, 0f), PROMPT_FADE_TIME);
            yield return new WaitForSeconds(PROMPT_STAY_TIME);
            BeginStage();
        }

        /// <summary>
        /// Static, so the count is shared across page instances; SetGameInit overwrites it with the
        /// server's daily chances and OnGameOver decrements it.
        /// </summary>
        private static int freePlayTimes = 4;

        public void SetGameData()
        {
            cupMoveSpeedBase = 0.12f;
            cupMoveSpeedStep = 0.22f;
            cupMoveTimesBase = 8;
            beginHeardStage = 16;
        }

        /// <summary>
        /// Turns the stage into the duration of each swap jump, passed as interval, and a swap
        /// count. Below beginHeardStage both terms scale with the fourth root of stage×1.5: stage 1
        /// gives about 0.12+0.199+0.099 ≈ 0.42 s and 8+1−2 = 7 swaps; stage 15 gives about 0.27 s
        /// and 21 swaps. From stage 16 the half term is dropped and two swaps added: 16×1.5 = 24,
        /// fourth root ≈ 2.21, so about 0.22 s and 24 swaps. A stage of 0 would make the divisor
        /// zero, so stages start at 1.
        /// </summary>
        public void BeginStage()
        {
            double speed = 0;
            int times = 1;
            if (curStage < beginHeardStage)
            {
                speed = cupMoveSpeedBase + cupMoveSpeedStep / System.Math.Sqrt(System.Math.Sqrt((int)curStage * 1.5)) + cupMoveSpeedStep * 0.5 / System.Math.Sqrt(System.Math.Sqrt((int)curStage * 1.5));
                times = cupMoveTimesBase + (int)curStage - 2;
            }
            else
            {
                speed = cupMoveSpeedBase + cupMoveSpeedStep / System.Math.Sqrt(System.Math.Sqrt((int)curStage * 1.5));
                times = cupMoveTimesBase + (int)curStage;
            }
            CustomDebug.DebugLogFormat("BeginStage  {0}   {1}", speed, times);
            swapCup(times, (float)speed);
        }

        /// <summary>
        /// Uses one free play, then reports the last stage cleared (CurStage − 1) with the saved
        /// transaction; the page changes happen in the response callback.
        /// </summary>
        IEnumerator OnGameOver()
        {
            freePlayTimes--;
            var gameID = Singleton<MiniGameMgr>.instance.GetServerGameInfo(GameMachineType.GameMachine_Type_DonnotWink).GameMachineID;
            Singleton<MiniGameMgr>.instance.PostCompleteGameRequest(gameID, 100, CurStage - 1, transactionID, OnPostCompleteGameRequest);
            yield return null;
        }

        /// <summary>
        /// Hides the play panels and opens the game-over page with the stage reached, then shows
        /// the close button that the start callback hid.
        /// </summary>
        void OnPostCompleteGameRequest(CompleteGameResponse data)
        {
            panelScene.SetActive(false);
            panelLevel.SetActive(false);
            var page = PageManager.instance.CreatePageByPrefab<CupCoinGameOverPage> ("CupCoinGameOverPage");
            page.setLevel(CurStage);
            page.SetData(data);
            PageManager.instance.pushPage ("CupCoinGameOverPage");
            getVarNode("btnClose").SetActive(true);
        }

        /// <summary>
        /// Shows the paid button with its coin cost once free plays reach zero, otherwise the free
        /// button with the remaining count, such as "x3".
        /// </summary>
        void ShowBtns()
        {
            if(freePlayTimes <= 0)
            {
                btnCoinPlay.SetActive(true);
                btnFreePlay.SetActive(false);
                txtCastCoin.text = CoinPlayCast.ToString();
            }
            else
            {
                btnCoinPlay.SetActive(false);
                btnFreePlay.SetActive(true);
                txtFreePlayTimes.text = "x" + freePlayTimes;
            }
        }

        /// <summary>
        /// Refreshes the server game info and stops with a recharge prompt if the displayed balance
        /// is below the machine's cost; the prompt's confirm action requests the store discount
        /// list.
        /// </summary>
        void OnBtnCoinPlay()
        {
            gameInfo = Singleton<MiniGameMgr>.instance.GetServerGameInfo(GameMachineType.GameMachine_Type_DonnotWink);
            if(MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance < gameInfo.GameMachine.Cost){
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.Daily, string.Empty, "@entryFeeCoinNotEnough", 0, "@recharge", "@cancel", true, null, ()=>{ MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();});
                return;
            }
            panelTitle.SetActive(false);
            panelSart.SetActive(false);
            panelScene.SetActive(true);
            panelLevel.SetActive(true);
            // The stage begins only in the callback, after the transaction ID needed by OnGameOver
            // has been stored.
            Singleton<MiniGameMgr>.instance.PostStartGameRequest(gameInfo.GameMachineID, gameInfo.GameMachine.Cost, OnBtnCoinPlayCallback);
        }

        /// <summary>
        /// Hides the close button for the length of the round and starts the first shuffle.
        /// </summary>
        void OnBtnCoinPlayCallback(StartGameResponse startGameResponse)
        {
            transactionID = startGameResponse.TransactionID;
            getVarNode("btnClose").SetActive(false);
            BeginStage();
        }

        /// <summary>
        /// Uses gameInfo as last filled by SetGameInit or OnBtnCoinPlay.
        /// </summary>
        void OnBtnFreePlay()
        {
            panelTitle.SetActive(false);
            panelSart.SetActive(false);
            panelScene.SetActive(true);
            panelLevel.SetActive(true);
            Singleton<MiniGameMgr>.instance.PostStartGameRequest(gameInfo.GameMachineID, gameInfo.GameMachine.Cost, OnBtnCoinPlayCallback);
        }

        void OnCupCoinRank()
        {
            PageManager.instance.CreatePageByPrefab<DonotWinkRankPage> ("DonotWinkRankPage");
            PageManager.instance.pushPage ("DonotWinkRankPage");
        }

        /// <summary>
        /// Also registered as the "SetGameInit" page event; returns the page to its start screen
        /// with fresh server data.
        /// </summary>
        private void SetGameInit(object[] args = null)
        {
            gameInfo = Singleton<MiniGameMgr>.instance.GetServerGameInfo(GameMachineType.GameMachine_Type_DonnotWink);
            freePlayTimes = gameInfo.DailyChances;
            panelGuessPrompt.SetActive(false);
            panelScene.SetActive(true);
            panelTitle.SetActive(true);
            panelSart.SetActive(true);
            panelLevel.SetActive(false);
            ShowBtns();
            // Health and stage go through the properties so both labels are refreshed.
            CurHealth = 1;
            CurStage = 1;
        }

        /// <summary>
        /// Gives cup 0 the coin and the others none, then jumps any cup out of its home slot back
        /// to it, 0.1 s apart, and waits for the last jump.
        /// </summary>
        IEnumerator resetAllCups()
        {
            Sequence animSequence = null;
            for(int i = 0; i < 4; i++){
                var item = cupItemArray[i];
                if(i == 0){
                    item.SetHasCoin(true);
                }else{
                    item.SetHasCoin(false);
                }
                // Only displaced cups move; on even slots they jump with positive power and are
                // sent to the front of the sibling order, on odd slots with negative power and
                // sent to the back, so crossing cups draw in a fixed order.
                if(item.index != i){
                    var dir = (i % 2) == 0 ? (1) : (-1);
                    if(dir < 0){
                        item.transform.SetSiblingIndex(5);
                    }else{
                        item.transform.SetSiblingIndex(0);
                    }

                    animSequence = item.transform.DOJump(posArray[i], dir, 1, 0.5f).SetEase(Ease.InQuart);
                    item.index = i;
                    yield return new WaitForSeconds(0.1f);
                }
            }
            // If no cup moved there is no sequence to wait on, so one frame is yielded instead.
            if(animSequence != null){
                yield return animSequence.WaitForCompletion();
            }else{
                yield return null;
            }
        }


        /// <summary>
        /// Restores the pages and header this page hid and returns to the global music.
        /// </summary>
        public override void onExit()
        {
            PageManager.instance.ShowAllPushPage(true);
            PageManager.instance.ShowHeaderPage (true);
            AudioController.Instance.BGMPlay("globalBG", 0.2f);
        }

        void OnCloseClick()
        {
            PageManager.instance.BackPage (true);
        }

        void swapCup(int times, float interval)
        {
            StartCoroutine(_swapCup(times, interval));
        }

        /// <summary>
        /// Reads world positions, the same space that DOJump moves transform.position in.
        /// </summary>
        Vector3[] getPosArray(){
            Vector3[] ret = new Vector3[4];
            for(int i = 0; i < 4; i++){
                ret[i] = cupItemArray[i].transform.position;
            }
            return ret;
        }

        /// <summary>
        /// Resets the cups, reveals the coin under cup 0, then performs times swaps before enabling
        /// guesses.
        /// </summary>
        IEnumerator _swapCup(int times, float interval)
        {
            isMoving = true;
            yield return resetAllCups();
            yield return new WaitForSeconds(0.2f);
            // Seeds the first target; the loop rerolls it whenever it equals the cup that moved
            // last.
            int finalIndex = UnityEngine.Random.Range(0, 4);
            int lastIndex = 0;
            yield return cupItemArray[lastIndex].ShowCoinAnim();
            yield return new WaitForSeconds(0.2f);

            int lastTwoLastIndex = 0;
            // Each swap pairs the cup that moved last with a new cup, starting from cup 0 which
            // holds the coin. When neither of the last two moves involved cup 0, there is a 50%
            // chance it is picked again; otherwise any cup but the last one is drawn. Example:
            // after cups 0→2 and 2→3, lastIndex is 3 and lastTwoLastIndex is 2, so cup 0 may be
            // forced in.
            for(int i = 0; i < times; i++){
                if(lastIndex != 0 && lastTwoLastIndex != 0){
                    if(UnityEngine.Random.Range(0f, 1f) > 0.5f){
                        finalIndex = 0;
                    }else{
                        while(lastIndex == finalIndex){
                            finalIndex = UnityEngine.Random.Range(0, 4);
                        }
                    }
                }else{
                    while(lastIndex == finalIndex){
                        finalIndex = UnityEngine.Random.Range(0, 4);
                    }
                }
                List<int> posLeft = new List<int>();
                {
                    posLeft.Add(1);
                    posLeft.Add(2);
                    posLeft.Add(3);
                }
                posLeft.Remove(finalIndex);
                var aniSeq = DoSwapAnim(cupItemArray[lastIndex], cupItemArray[finalIndex], interval);
                lastTwoLastIndex = lastIndex;
                lastIndex = finalIndex;
                // Only the first cup's tween is awaited; both jumps share the same duration.
                yield return aniSeq.WaitForCompletion();
            }
            // Guessing is allowed only after all swaps have finished.
            isMoving = false;
            panelGuessPrompt.SetActive(true);
        }

        /// <summary>
        /// Jumps the two cups into each other's slots, item1 arcing with positive power and item2
        /// with negative, and swaps their slot indices so later swaps and resets read the new
        /// layout.
        /// </summary>
        Sequence DoSwapAnim(CupItem item1, CupItem item2, float interval)
        {
            var ret = item1.transform.DOJump(posArray[item2.index], 1, 1, interval);
            item2.transform.DOJump(posArray[item1.index], -1, 1, interval);
            // item1 goes to the start of the sibling order and item2 to the end, so item2 draws
            // over item1 while they cross.
            item1.transform.SetSiblingIndex(0);
            item2.transform.SetSiblingIndex(5);
            var tmp = item2.index;
            item2.index = item1.index;
            item1.index = tmp;
            return ret;
        }
    }
}
