// Stand-in for the missing rest of the control library: the DaysOfMonth settings of a calendar info (its change notifications name it).
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The DaysOfMonth settings of a calendar info.</summary>
	[Serializable]
	public class DaysOfMonthCollection : SubObjectsCollectionBase
	{
		internal DaysOfMonthCollection()
		{
		}
	}
}
