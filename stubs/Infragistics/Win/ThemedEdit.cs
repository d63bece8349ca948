// Stand-in for the missing rest of the control library: the system theme's edit box parts (no theme is used here).
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>The system theme's edit box parts. No system theme is used, so nothing is drawn themed and callers draw plainly.</summary>
	public class ThemedEdit
	{
		/// <summary>The state an edit box is drawn in.</summary>
		public enum EditState
		{
			/// <summary>Editable.</summary>
			Normal,
			/// <summary>Read-only.</summary>
			ReadOnly,
			/// <summary>Disabled.</summary>
			Disabled,
		}

		/// <summary>Draws the themed edit area; false (not themed), so the caller draws it.</summary>
		public bool DrawEditArea(EditState state, ref UIElementDrawParams drawParams, Rectangle rect, Rectangle invalidRect)
		{
			return false;
		}
	}
}
