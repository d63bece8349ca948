// Stand-in for the missing rest of the control library: design-time converter of the additional intervals of the timeline view; shows them as a collection.
using System.ComponentModel;
namespace Infragistics.Win.UltraWinSchedule.TimelineView.Design
{
	/// <summary>Design-time converter of the additional intervals of the timeline view; shows them as a collection.</summary>
	public class AdditionalIntervalsTypeConverter : CollectionConverter
	{
	}
}
