// Stand-in for the missing rest of the control library: design-time converter of the interval properties of the timeline view; shows them expandable.
using System.ComponentModel;
namespace Infragistics.Win.UltraWinSchedule.TimelineView.Design
{
	/// <summary>Design-time converter of the interval properties of the timeline view; shows them expandable.</summary>
	public class DateTimeIntervalTypeConverter : ExpandableObjectConverter
	{
	}
}
