/*
 * Moves one reel symbol's RectTransform with DOTween and swaps its sprite, reading the ease curve,
 * sprite lookup and target heights from DRAROVOSlotMachineManager. realPosition is first copied
 * from symbolIndex in Awake and later set by UpdateRealPosition, and it selects which target
 * height a spin step moves to.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Symbol : MonoBehaviour
    {
        public Image SymbolImg;
        public int symbolIndex;
        public int positionOnReel;

        private int realPosition;
        private RectTransform symbolPosition;
        private int imageIndex;
        private float targetPosY;
        private Tweener tween;
        /// <summary>
        /// Cached so each spin step reuses one 0.08 s wait object instead of allocating a new one.
        /// </summary>
        private WaitForSeconds spinDelay = new WaitForSeconds(0.08f);

        private void Awake()
        {            
            symbolPosition = GetComponent<RectTransform>();                       
            if (SymbolImg == null)
                CustomDebug.DebugLogError("symbol img is null");     
            realPosition = symbolIndex;
        }

        /// <summary>
        /// MoveUpALittle and Move2Back shift the symbol by the same 60 units in opposite
        /// directions, so running both in sequence returns it to where it started.
        /// </summary>
        public void MoveUpALittle()
        {
            Vector2 pos = symbolPosition.anchoredPosition;
            float posY = pos.y + 60;
            symbolPosition.DOAnchorPosY(posY, 0.21f).SetEase(DRAROVOSlotMachineManager.instance.EaseCurve);            
        }

        public void Move2Back()
        {
            Vector2 pos = symbolPosition.anchoredPosition;
            float posY = pos.y - 60;
            symbolPosition.DOAnchorPosY(posY, 0.19f).SetEase(DRAROVOSlotMachineManager.instance.EaseCurve);
        }

        /// <summary>
        /// The index and position are stored even when the sprite is null, so UpdateSymbol can
        /// fetch the sprite for imageIndex later.
        /// </summary>
        public void SetSymbolImage(Sprite symbol, int index, int position)
        {
            imageIndex = index;
            positionOnReel = position;
            if (symbol == null)
                return;

            SymbolImg.sprite = symbol;
        }

        public void UpdateSymbol()
        {
            SymbolImg.sprite = DRAROVOSlotMachineManager.instance.GetSymbol(false, imageIndex);
        }

        public void UpdateRealPosition(int pos)
        {
            realPosition = pos;
        }

        public void CorrectSymbolPosition(float posY)
        {
            Vector2 pos = symbolPosition.anchoredPosition;
            float posX = pos.x;
            symbolPosition.anchoredPosition = new Vector2(posX, posY);
        }

        public void SpinTheSymbolCoroutine()
        {
            StartCoroutine(Spin());
        }

        IEnumerator Spin()
        {
            //calculate target y position
            targetPosY = DRAROVOSlotMachineManager.instance.SymbolTargetPosition[realPosition];
            // A target below -450 wraps to 450, and a target of 450, wrapped or not, is snapped to
            // at once instead of tweened.
            if (targetPosY < -450)
                targetPosY = 450;
            if (targetPosY == 450)
                symbolPosition.anchoredPosition = new Vector2(symbolPosition.anchoredPosition.x, targetPosY);
            else
            {
                // Other targets are tweened linearly over 0.06 s, and the coroutine then waits
                // 0.08 s.
                tween = symbolPosition.DOAnchorPosY(targetPosY, 0.06f).SetEase(Ease.Linear);
                yield return spinDelay;
                tween.WaitForCompletion();
            }
        }
    }
}
