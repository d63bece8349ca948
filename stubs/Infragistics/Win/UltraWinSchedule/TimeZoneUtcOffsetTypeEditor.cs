// Stand-in for the missing rest of the control library: design-time editor of a time zone offset property.
using System.Drawing.Design;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Design-time editor of a time zone offset property; edits as text.</summary>
	public class TimeZoneUtcOffsetTypeEditor : UITypeEditor
	{
	}
}
