/*
 * Shows one selectable bet option in a list. A parent fills it through UpdateBetInfo, sets its
 * check mark and label style, and gets back the stored index through BtnCallback when the button
 * is clicked. The click listener is attached in Start, and every listener on the button is removed
 * in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;


namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class BetSelectionItem : MonoBehaviour
    {
		[SerializeField]
        private GameObject checkMaskObj;

		[SerializeField]
        private Text betAmountText;

		[SerializeField]
		private Text vipLevelText;

		[SerializeField]
		private Text levelText;

		[SerializeField]
		private GameObject vipLimitObj;

		[SerializeField]
        private Button selectBtn;

		private int itemIndex = 0;
		/// <summary>
		/// Set by the owner. OnClick invokes it with itemIndex and does nothing while it is unset.
		/// </summary>
		public System.Action<int> BtnCallback;
        
		void Start () 
		{
			selectBtn.onClick.AddListener (OnClick);
		}

        void OnDestroy()
        {
            selectBtn.onClick.RemoveAllListeners();
        }

        /// <summary>
        /// A positive minLevel wins: the level label shows and the VIP badge hides, even if
        /// minVipLevel is also positive. The VIP badge shows only when minLevel is 0 or below and
        /// minVipLevel is positive. Amounts are grouped, so 1234567 shows as 1,234,567. The index
        /// stored here is the value later reported on click.
        /// </summary>
        public void UpdateBetInfo(long betAmount, int minLevel, int minVipLevel, int index)
        {
            betAmountText.text = betAmount.ToString("#,##0");

            if (minLevel > 0)
            {
                vipLimitObj.SetActive(false);
                levelText.gameObject.SetActive(true);
                levelText.text = string.Format("Lv. {0}", minLevel);
            }
            else
            {
                levelText.gameObject.SetActive(false);

                if (minVipLevel > 0)
                {
                    vipLimitObj.SetActive(true);
                    vipLevelText.text = minVipLevel.ToString();
                }
                else
                {
                    vipLimitObj.SetActive(false);
                    vipLevelText.text = string.Empty;
                }
            }

			itemIndex = index;
        }
        
        public void SetSelectionHighlight(bool highlight)
        {
            checkMaskObj.SetActive(highlight);
        }

        public void SetLabelColor(int status)
        {
            // 0正常 1选中 2禁用

            if (status == 0)
            {
                selectBtn.interactable = true;
                betAmountText.color = ColorDefinition.NormalColor;
            }
            else if (status == 1)
            {
                selectBtn.interactable = true;
                betAmountText.color = ColorDefinition.SelectedColor;
            }
            else if (status == 2)
            {
                selectBtn.interactable = false;
                betAmountText.color = ColorDefinition.DisabledColor;
            }
            else
            {
                // Any other status leaves the button's interactable state and the text color
                // unchanged and only logs the value with this item's index.
                CustomDebug.DebugLogErrorFormat("[BetSelectionItem SetLabelColor] status = {0} itemIndex = {1}", status, itemIndex);
            }
        }
        
        void OnClick()
        {
			if (BtnCallback != null) {
				BtnCallback(itemIndex);
			}
        }        
    }
}
