// Stand-in for the missing rest of the control library: the space around a layout item.
using System;

namespace Infragistics.Win.Layout
{
	/// <summary>The space around a layout item.</summary>
	[Serializable]
	public class Insets
	{
		/// <summary>Creates empty insets.</summary>
		public Insets() { }

		/// <summary>Creates the insets.</summary>
		public Insets(int left, int top, int right, int bottom) { this.Left = left; this.Top = top; this.Right = right; this.Bottom = bottom; }

		/// <summary>Left.</summary>
		public int Left { get; set; }
		/// <summary>Top.</summary>
		public int Top { get; set; }
		/// <summary>Right.</summary>
		public int Right { get; set; }
		/// <summary>Bottom.</summary>
		public int Bottom { get; set; }
	}
}
