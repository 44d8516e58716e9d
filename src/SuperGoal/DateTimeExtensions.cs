/*
 * Extension methods that move a DateTime to a boundary of its week. Each first defers to an XLua
 * hotfix delegate when one is assigned. Otherwise it computes a day offset from DayOfWeek, where
 * Sunday is 0 and Saturday is 6.
 */
namespace SuperGoal
{
	using System;

	using XLua;

	using UnityEngine;
	using DG.Tweening;


	using Facebook;
	using Facebook.Unity;

	[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
	public static class DateTimeExtensions
	{
		private static XLua.DelegateBridge __Hotfix0_StartOfWeek;
		private static XLua.DelegateBridge __Hotfix0_EndOfTheWeek;
		private static XLua.DelegateBridge __Hotfix0_MondayOfTheWeek;

		public static System.DateTime StartOfWeek(this System.DateTime dateTime, System.DayOfWeek startOfWeek)
		{
			if (__Hotfix0_StartOfWeek != null)
			{
				return (System.DateTime)__Hotfix0_StartOfWeek.__Gen_Delegate_Imp42(dateTime, startOfWeek);
			}
			{
				// Days back to the requested start day, wrapped into 0–6. For example, Tuesday (2)
				// with a Monday (1) start gives 1, and Sunday (0) with a Monday start gives -1,
				// then 6.
				int diff = dateTime.DayOfWeek - startOfWeek;

				if (diff<0)
				{
					diff += 7;
				}

				// Date drops the time of day, so the result is midnight of the start day.
				var start = dateTime.AddDays(-1 * diff).Date;
				return start;
			}
		}


		public static System.DateTime EndOfTheWeek(this System.DateTime dateTime)
		{
			if (__Hotfix0_EndOfTheWeek != null)
			{
				return (System.DateTime)__Hotfix0_EndOfTheWeek.__Gen_Delegate_Imp43(dateTime);
			}
			{
				// Days forward to Sunday: Sunday stays at 0, and any other day d gives 7-d. For
				// example, Wednesday (3) adds 4. The time of day is kept.
				int diff = (int)dateTime.DayOfWeek;
				if (diff != 0)
				{
					diff = 7 - diff;
				}

				var end = new System.TimeSpan(diff, 0, 0, 0);
				return dateTime.Add(end);
			}
		}


		public static System.DateTime MondayOfTheWeek(this System.DateTime dateTime)
		{
			if (__Hotfix0_MondayOfTheWeek != null)
			{
				return (System.DateTime)__Hotfix0_MondayOfTheWeek.__Gen_Delegate_Imp43(dateTime);
			}
			{
				// Days back to Monday, with Sunday mapped to 6. For example, Wednesday (3)
				// subtracts 2. The time of day is kept.
				int diff = (int)dateTime.DayOfWeek - 1;
				if (diff == -1)
				{
					diff = 6;
				}

				var start = new System.TimeSpan(diff, 0, 0, 0);
				return dateTime.Subtract(start);
			}
		}



	}

}
