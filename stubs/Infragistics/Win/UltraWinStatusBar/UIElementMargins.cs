// Stand-in for the missing rest of the control library: the margins around a status bar's panels.
namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>The margins around the panels of a status bar.</summary>
	public class UIElementMargins
	{
		/// <summary>Creates margins.</summary>
		public UIElementMargins(int left, int top, int right, int bottom)
		{
			this.Left = left;
			this.Top = top;
			this.Right = right;
			this.Bottom = bottom;
		}

		/// <summary>Gets or sets the left margin.</summary>
		public int Left { get; set; }

		/// <summary>Gets or sets the top margin.</summary>
		public int Top { get; set; }

		/// <summary>Gets or sets the right margin.</summary>
		public int Right { get; set; }

		/// <summary>Gets or sets the bottom margin.</summary>
		public int Bottom { get; set; }
	}
}
