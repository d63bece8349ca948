// Stand-in for the missing rest of the control library: edits the logical day offset in the property grid.
using System;
using System.Drawing.Design;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Edits the logical day offset (as text).</summary>
	public class LogicalDayOffsetTypeEditor : UITypeEditor
	{
	}
}
