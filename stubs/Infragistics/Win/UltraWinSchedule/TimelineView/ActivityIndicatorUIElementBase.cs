// Stand-in for the missing rest of the control library: the base of the indicator icons of a timeline activity.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>The base of the indicator icons of a timeline activity.</summary>
	public abstract class ActivityIndicatorUIElementBase : ImageUIElement
	{
		/// <summary>Creates an indicator of an activity element.</summary>
		protected ActivityIndicatorUIElementBase( UIElement parent ) : base( parent, null ) { }
	}
}
