/*
 * Serializable record of one letter reward: prop type, denomination, name and icon.
 */
using System;
using UnityEngine;
using XLua;

namespace SuperGoal
{
	[Serializable]
	[Hotfix]
	public class InboxLetterReward
	{
		public long LetterID;

		public int PropType;

		public double Denomination;

		public string PropName;

		public string IconID;
	}
}
