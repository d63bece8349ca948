// Stand-in for the missing rest of the control library: the MonthsOfYear settings of a calendar info (its change notifications name it).
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The MonthsOfYear settings of a calendar info.</summary>
	[Serializable]
	public class MonthsOfYearCollection : SubObjectsCollectionBase
	{
		internal MonthsOfYearCollection()
		{
			for ( int i = 1; i <= 12; i++ )
				this.InternalAdd( new MonthOfYear( i ) );
		}

		/// <summary>The month by number (1 to 12), or null.</summary>
		public MonthOfYear this[ int month ]
		{
			get { return month >= 1 && month <= 12 ? (MonthOfYear)this.GetItem( month - 1 ) : null; }
		}
	}
}
