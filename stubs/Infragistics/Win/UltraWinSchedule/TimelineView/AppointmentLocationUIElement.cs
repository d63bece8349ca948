// Stand-in for the missing rest of the control library: the location shown in a timeline appointment.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>The location shown in a timeline appointment.</summary>
	public class AppointmentLocationUIElement : AppointmentTextUIElementBase
	{
		/// <summary>Creates the location text of an appointment.</summary>
		public AppointmentLocationUIElement( UIElement parent, string text ) : base( parent, text, AppointmentHitTestArea.Location ) { }
	}
}
