/*
 * Shows one account transaction as a list row: a localized type label, the transaction time
 * converted to local time, and the amount as a signed whole number tinted green or red. The scroll
 * controller sets Transaction and then calls RefreshContent whenever it binds the row.
 */
using System;
using SuperGoal;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class AccountHistoryContentBar : SVItemBarBase
    {
        [SerializeField]
        private Text typeText;
        [SerializeField]
        private Text timeText;
        [SerializeField]
        private Text valueText;
        [SerializeField]
        private Color greenColor;
        [SerializeField]
        private Color redColor;
        private UserTransaction _transaction;

        public UserTransaction Transaction
        {
            get { return _transaction; }
            set { _transaction = value; }
        }

        protected override void Awake()
        {
            base.Awake();
        }

        public void RefreshContent()
        {
            typeText.text = LanguageController.GetString("@" + Transaction.Type);

            timeText.text = common.GetLocalDateTime(common.LongToDateTime(Transaction.TransactionDate).ToLocalTime(), "g");

            // Zero counts as a gain, and the int cast truncates toward zero: 12.7 shows "+12" in
            // green, -3.9 shows "-3" in red, and -0.5 shows "0" in red.
            if (Transaction.Amount >= 0.0f)
            {
                valueText.text = "+" + (int)Transaction.Amount;
                valueText.color = greenColor;
            }
            else
            {
                valueText.text = ((int)Transaction.Amount).ToString();
                valueText.color = redColor;
            }
        }
    }
}
