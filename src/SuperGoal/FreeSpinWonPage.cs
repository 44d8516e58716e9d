/*
 * Counts a displayed won total up from zero once a page event supplies the amount. onInit
 * registers UpdateWonAmount for "updateWonAmount", and onEnter resets the amount and counter and
 * finds the text. The handler starts CountWinAmount, which raises the counter by delta each frame,
 * writes it with thousands separators, and then shows the exact amount.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class FreeSpinWonPage : BasePage
    {
        private Text totalWonAmountTxt = null;
        private double winAmount = 0;
        private float delta = 0;
        private float counter = 0;

        public override void onInit()
        {
            RegPageEvent("updateWonAmount", UpdateWonAmount);
        }

        public override void onEnter()
        {
            winAmount = 0;
            counter = 0;
            totalWonAmountTxt = getVar<Text>("TotalWonAmount");
        }
        
        public override void onFunction(string name)
        {
            if (name == "onConfirm")
                MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
        
        public override void onExit()
        {
            delta = 0;
            UnRegPageAllEvent();
        }
        
        private void UpdateWonAmount(object[] msgParams)
        {
            if (msgParams == null || msgParams.Length <= 0)
            {
                return;
            }
            // The first parameter must be a boxed double; unboxing any other boxed type, such as
            // an int, throws InvalidCastException.
            winAmount = (double) msgParams[0];
            StartCoroutine(CountWinAmount());
        }
        
        private IEnumerator CountWinAmount()
        {
            // delta is one hundredth of the amount, rounded up, so the count lasts about 100
            // frames: 250 gives ceil(2.5) = 3, shows 0, 3, …, 249, then the final 250. The guard
            // sets delta to 1 for zero or negative amounts, where the step would otherwise be
            // below 1.
            delta = (int)Mathf.Ceil((float)(winAmount / 100.0));
            if (delta < 1 && winAmount <= 100)
            {
                delta = 1;
            }
            
            while (counter <= winAmount)
            {
                totalWonAmountTxt.text = ((int) counter).ToString("#,##0");
                counter += delta;
                yield return null;
            }
            totalWonAmountTxt.text = ((int) winAmount).ToString("#,##0");
            yield return new WaitForSeconds(0.05f);
            delta = 0;
        }
    }
}
