// Stand-in for the missing rest of the control library: the data source binding of the projects of a calendar info.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The data source binding of the projects of a calendar info (unbound by default).</summary>
	public class ProjectsDataBinding : DataBindingsBase
	{
		internal ProjectsDataBinding( UltraCalendarInfo calendarInfo ) : base( calendarInfo )
		{
		}
	}
}
