/*
 * Unity UI component for a single bag entry. Start wires the button to OnClick, which passes the
 * held itemData to OnClickCB only when a callback has been set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix]
    public class BagItem : MonoBehaviour
    {
        public Text itemName;
        public Text itemCount;
        public Image itemImage;

        public Image ImageIcon;
        public Image ImageHightLight;
        public Button itemButton;
        public DRAROVO.GoalOn.Frontend.Protocol.PackageProp itemData;
        /// <summary>
        /// Assigned by whoever fills the bag list; if it is left null, clicks do nothing.
        /// </summary>
        public Action<DRAROVO.GoalOn.Frontend.Protocol.PackageProp> OnClickCB;
        // Use this for initialization
        void Start()
        {
            itemButton.onClick.AddListener(OnClick);
        }
        private void OnClick()
        {
            if (OnClickCB != null)
                OnClickCB(itemData);
        }
    }
}
