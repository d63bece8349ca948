// Stand-in for the missing rest of the control library: edits a flags enumeration in the property grid.
using System;
using System.Drawing.Design;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Edits a flags enumeration (as text).</summary>
	public class FlagsEnumUITypeEditor : UITypeEditor
	{
	}
}
