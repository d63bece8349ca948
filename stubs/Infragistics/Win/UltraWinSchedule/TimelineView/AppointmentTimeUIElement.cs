// Stand-in for the missing rest of the control library: the start time, end time or time range shown in a timeline appointment.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>The start time, end time or time range shown in a timeline appointment.</summary>
	public class AppointmentTimeUIElement : AppointmentTextUIElementBase
	{
		/// <summary>Creates the time text of an appointment (hit area Start, End or StartAndEnd).</summary>
		public AppointmentTimeUIElement( UIElement parent, string text, AppointmentHitTestArea hitTestArea ) : base( parent, text, hitTestArea ) { }
	}
}
