// Stand-in for the missing rest of the control library: the widths of an element's borders.
namespace Infragistics.Win
{
	/// <summary>The widths of an element's borders.</summary>
	public struct UIElementBorderWidths
	{
		/// <summary>Left width.</summary>
		public int Left;
		/// <summary>Top width.</summary>
		public int Top;
		/// <summary>Right width.</summary>
		public int Right;
		/// <summary>Bottom width.</summary>
		public int Bottom;

		/// <summary>Creates the widths.</summary>
		public UIElementBorderWidths(int left, int top, int right, int bottom)
		{
			this.Left = left; this.Top = top; this.Right = right; this.Bottom = bottom;
		}
	}
}
