// Stand-in for the missing rest of the control library: the state of a drag that resizes the owner rows of a timeline view (the row lines drawn while dragging and the owner count last shown).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The state of a drag that resizes the owner rows of a timeline view: whether a drag is under
	/// way, the row lines drawn (by inverting, so drawing them again erases them) and the number of
	/// owners in view last shown.
	/// </summary>
	internal class _OwnerResizeInfo
	{
		private readonly List<Rectangle> invertedRects = new List<Rectangle>();
		private bool inProgress;

		/// <summary>Creates the state.</summary>
		internal _OwnerResizeInfo() { }

		/// <summary>Whether a drag is under way.</summary>
		internal bool InProgress { get { return this.inProgress; } }

		/// <summary>The number of owners in view last shown during the drag.</summary>
		internal int? LastOwnersInView { get; set; }

		/// <summary>The row lines drawn.</summary>
		internal List<Rectangle> InvertedRects { get { return this.invertedRects; } }

		/// <summary>Starts a drag.</summary>
		internal void Start( RectDelegate invertRect )
		{
			this.InvertRects( invertRect, true );
			this.LastOwnersInView = null;
			this.inProgress = true;
		}

		/// <summary>Ends a drag, erasing the row lines drawn.</summary>
		internal void End( RectDelegate invertRect )
		{
			this.InvertRects( invertRect, true );
			this.inProgress = false;
		}

		/// <summary>Draws (or erases) the row lines; with clear the list is emptied afterwards.</summary>
		internal void InvertRects( RectDelegate invertRect, bool clear )
		{
			if ( invertRect != null )
			{
				foreach ( Rectangle rect in this.invertedRects )
					invertRect( rect );
			}
			if ( clear )
				this.invertedRects.Clear();
		}
	}
}
