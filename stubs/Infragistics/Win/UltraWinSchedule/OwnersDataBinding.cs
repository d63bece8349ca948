// Stand-in for the missing rest of the control library: the data source binding of the owners of a calendar info.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The data source binding of the owners of a calendar info (unbound by default).</summary>
	public class OwnersDataBinding : DataBindingsBase
	{
		internal OwnersDataBinding( UltraCalendarInfo calendarInfo ) : base( calendarInfo )
		{
		}
	}
}
