// Stand-in for the missing rest of the control library: the Explorer theme's parts (expand and collapse buttons).
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>The Explorer theme's parts: the expand and collapse buttons (no themes here: the plain button size).</summary>
	public class ThemedExplorer
	{
		/// <summary>The Explorer theme's buttons.</summary>
		public enum ExplorerButtonType
		{
			/// <summary>The expand (plus) button.</summary>
			Expand,
			/// <summary>The collapse (minus) button.</summary>
			Collapse,
		}

		/// <summary>The states an Explorer button is drawn in.</summary>
		public enum ExplorerButtonState
		{
			/// <summary>Normal.</summary>
			Normal,
			/// <summary>Under the mouse.</summary>
			Hot,
			/// <summary>Pressed.</summary>
			Pressed,
		}

		/// <summary>The size of a button: the plain expansion indicator's 9 by 9 pixels.</summary>
		public Size GetButtonSize(ExplorerButtonType type, ExplorerButtonState state, Graphics graphics)
		{
			return new Size(9, 9);
		}
	}
}
