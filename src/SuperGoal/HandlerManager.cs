/*
 * Builds every message handler group once at startup. Awake calls _initHandlers, which constructs
 * each handler class, and each constructor registers its own WebSocketWorker listeners. Those
 * listeners therefore exist only after this runs. The instances are kept in a dictionary keyed by
 * their concrete type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    [Hotfix(XLua.HotfixFlag.Stateless)]
    public class HandlerManager : MgrSingleton<HandlerManager>
    {
        /// <summary>
        /// Holds one instance per handler type; Dictionary.Add rejects a duplicate key.
        /// </summary>
        Dictionary<Type, IHandlers> _allHandlers = new Dictionary<Type, IHandlers>();

        private void Awake()
        {
            _initHandlers();
        }

        /// <summary>
        /// Arguments are evaluated before Add runs. On a second call, new AccountHandlers() would
        /// already have registered its listeners again before Add throws ArgumentException on the
        /// existing key. Instances are created, and register, in the listed order.
        /// </summary>
        private void _initHandlers()
        {
            _allHandlers.Add(typeof(AccountHandlers), new AccountHandlers());
            _allHandlers.Add(typeof(IAPHandlers), new IAPHandlers());
            _allHandlers.Add(typeof(BetHandlers), new BetHandlers());
            _allHandlers.Add(typeof(ChatHandlers), new ChatHandlers());
            _allHandlers.Add(typeof(IncentiveHandlers), new IncentiveHandlers());
            _allHandlers.Add(typeof(LoginHandlers), new LoginHandlers());
            _allHandlers.Add(typeof(MatchHandlers), new MatchHandlers());
            _allHandlers.Add(typeof(StatisticHandlers), new StatisticHandlers());
            _allHandlers.Add(typeof(BroadcastHandlers), new BroadcastHandlers());
            _allHandlers.Add(typeof(SlotMachineHandlers), new SlotMachineHandlers());
            _allHandlers.Add(typeof(MailBindHandlers), new MailBindHandlers());
            _allHandlers.Add(typeof(TournamentHandlers), new TournamentHandlers());
            _allHandlers.Add(typeof(ActivityHandlers), new ActivityHandlers());
            _allHandlers.Add(typeof(TradingHandlers), new TradingHandlers());
            _allHandlers.Add(typeof(LetterHandlers), new LetterHandlers());
            _allHandlers.Add(typeof(GeneralDataHandlers), new GeneralDataHandlers());
            _allHandlers.Add(typeof(MallHandlers), new MallHandlers());
            _allHandlers.Add(typeof(OrderHandlers), new OrderHandlers());
            _allHandlers.Add(typeof(FeedbackHandlers), new FeedbackHandlers());
        }
    }
}
