/*
 * Holds two public strings in a class marked serializable, with an XLua stateless hotfix
 * attribute.
 */
using System;

using DG.Tweening;
using UnityEngine;

namespace SuperGoal
{
    [Serializable, XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class ExperienceSummaryItem
    {
        public string SummaryLbl;
        public string SummaryDesc;
    }
}
