// Stand-in for the missing rest of the control library: the seven days of the week of a calendar info.
using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The seven days of the week of a calendar info, by System.DayOfWeek or DayOfWeekEnum.</summary>
	[Serializable]
	public class DaysOfWeekCollection : SubObjectsCollectionBase
	{
		internal DaysOfWeekCollection()
		{
			for ( int i = 0; i < 7; i++ )
				this.InternalAdd( new DayOfWeek( (System.DayOfWeek)i ) );
		}

		/// <summary>The day of the week.</summary>
		public DayOfWeek this[ System.DayOfWeek day ]
		{
			get { return (DayOfWeek)this.GetItem( (int)day ); }
		}

		/// <summary>The day of the week.</summary>
		public DayOfWeek this[ DayOfWeekEnum day ]
		{
			get { return (DayOfWeek)this.GetItem( (int)day ); }
		}

		/// <summary>The day of the week at the index (0: Sunday).</summary>
		public DayOfWeek this[ int index ]
		{
			get { return (DayOfWeek)this.GetItem( index ); }
		}

		/// <summary>Relays a day's change.</summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.DaysOfWeek, propChange );
		}
	}
}
