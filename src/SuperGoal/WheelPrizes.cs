/*
 * Serializable data holders for a prize wheel, where a WheelPrizes object carries a list of
 * WheelItem entries, each giving one prize's type, name, amount, slot position, weight and icon
 * identifier.
 */
using System;
using System.Collections.Generic;
using XLua;
using Random = UnityEngine.Random;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    [Serializable]
    public class WheelPrizes
    {
        public List<WheelItem> WheelItemList;
    }

    [Hotfix(HotfixFlag.Stateless)]
    [Serializable]
    public class WheelItem
    {
        public int RouletteID;
        public int PropType;
        public string PropName;
        public double PropAmount;
        public int ItemPosition;
        public double ItemWeight;
        public string PropIconID;
    }
}
