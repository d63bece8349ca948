// Stand-in for the missing rest of the control library: design-time editor of a time zone property; edits as text.
using System.Drawing.Design;
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Design-time editor of a time zone property; edits as text.</summary>
	public class TimeZoneInfoTypeEditor : UITypeEditor
	{
	}
}
