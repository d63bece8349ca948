// Stand-in for the missing rest of the control library: the DaysOfYear settings of a calendar info (its change notifications name it).
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The DaysOfYear settings of a calendar info.</summary>
	[Serializable]
	public class DaysOfYearCollection : SubObjectsCollectionBase
	{
		internal DaysOfYearCollection()
		{
		}
	}
}
