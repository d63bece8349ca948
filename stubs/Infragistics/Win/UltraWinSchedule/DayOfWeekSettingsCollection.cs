// Stand-in for the missing rest of the control library: an owner's settings for the seven days of the week.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>An owner's settings for the seven days of the week.</summary>
	[Serializable]
	public class DayOfWeekSettingsCollection : SubObjectsCollectionBase
	{
		internal DayOfWeekSettingsCollection()
		{
			for ( int i = 0; i < 7; i++ )
				this.InternalAdd( new DayOfWeekSettings( (System.DayOfWeek)i ) );
		}

		/// <summary>The settings of the day.</summary>
		public DayOfWeekSettings this[ System.DayOfWeek day ]
		{
			get { return (DayOfWeekSettings)this.GetItem( (int)day ); }
		}

		/// <summary>The settings of the day.</summary>
		public DayOfWeekSettings this[ DayOfWeekEnum day ]
		{
			get { return (DayOfWeekSettings)this.GetItem( (int)day ); }
		}
	}
}
