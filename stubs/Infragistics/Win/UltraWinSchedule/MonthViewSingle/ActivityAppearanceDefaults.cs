// Stand-in for the missing rest of the control library: the plain default colours of activities in the month and week views.
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>Fills the colours an activity element still lacks after its appearances were resolved.</summary>
	internal static class ActivityAppearanceDefaults
	{
		/// <summary>Merges the activity's own appearance, then fills back, fore and border colour (highlighted when selected).</summary>
		internal static void Resolve(ActivityBase activity, bool selected, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (activity != null && activity.HasAppearance)
				activity.Appearance.MergeData(ref appearance, ref requestedProps);
			if ((requestedProps & AppearancePropFlags.BackColor) != 0)
			{
				appearance.BackColor = selected ? SystemColors.Highlight : Color.White;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0)
			{
				appearance.ForeColor = selected ? SystemColors.HighlightText : SystemColors.ControlText;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
			if ((requestedProps & AppearancePropFlags.BorderColor) != 0)
			{
				appearance.BorderColor = Color.Gray;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}
		}
	}
}
