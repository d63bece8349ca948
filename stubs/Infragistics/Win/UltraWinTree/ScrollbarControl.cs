// Stand-in for the missing rest of the control library: the scrolling of the tree's rows.
using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// The scrolling of the tree: its rows scroll by the wheel and keys (no scroll bar is drawn);
	/// when the rows change, the first row shown is kept within the rows that exist.
	/// </summary>
	internal class ScrollbarControl
	{
		private readonly UltraTree tree;
		private bool hDirty;
		private bool vDirty;

		internal ScrollbarControl(UltraTree tree) { this.tree = tree; }

		/// <summary>The horizontal scroll position (the rows do not scroll sideways here).</summary>
		internal int HScrollPosition { get; set; }

		/// <summary>The range of the horizontal scrolling (none here: 0 to 0).</summary>
		internal ScrollRange HorizontalScroll { get; } = new ScrollRange();

		/// <summary>The least and greatest scroll position.</summary>
		internal class ScrollRange
		{
			/// <summary>The least position.</summary>
			public int Minimum { get; set; }
			/// <summary>The greatest position.</summary>
			public int Maximum { get; set; }
		}

		/// <summary>Marks the horizontal scrolling as needing a new range.</summary>
		internal void SetHScrollbarDirty(bool dirty) { this.hDirty = dirty; }

		/// <summary>Marks the vertical scrolling as needing a new range.</summary>
		internal void SetVScrollbarDirty(bool dirty) { this.vDirty = dirty; }

		/// <summary>Works out the horizontal range again when it is dirty.</summary>
		internal void RecalcHScroll()
		{
			if (!this.hDirty)
				return;
			this.hDirty = false;
			this.HScrollPosition = 0;
		}

		/// <summary>Works out the vertical range again when it is dirty: the first row shown stays within the rows.</summary>
		internal void RecalcVScroll()
		{
			if (!this.vDirty)
				return;
			this.vDirty = false;
			this.tree.ClampTopIndex();
		}
	}
}
