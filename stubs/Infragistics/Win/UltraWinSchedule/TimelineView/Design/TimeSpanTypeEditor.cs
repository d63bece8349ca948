// Stand-in for the missing rest of the control library: design-time editor of the time span properties of the timeline view; edits as text.
using System.Drawing.Design;
namespace Infragistics.Win.UltraWinSchedule.TimelineView.Design
{
	/// <summary>Design-time editor of the time span properties of the timeline view; edits as text.</summary>
	public class TimeSpanTypeEditor : UITypeEditor
	{
	}
}
