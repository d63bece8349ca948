// Stand-in for the missing rest of the control library: the grid events and actions the program's list grids use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Events of the grid that the list grids handle: the element under the mouse, a drag of the
	/// selection, filters and cell updates; and the actions they perform.
	/// </summary>
	partial class UltraGrid
	{
		private UIElement elementUnderMouse;
		private Point selectionDragStart = Point.Empty;
		private Point? leftPressPoint;
		private int leftPressTime;

		/// <summary>Raised when the mouse enters an element of the grid.</summary>
		public event UIElementEventHandler MouseEnterElement;

		/// <summary>Raised when the mouse leaves an element of the grid.</summary>
		public event UIElementEventHandler MouseLeaveElement;

		/// <summary>Raised when selected rows start being dragged (cancel stops the drag).</summary>
		public event CancelEventHandler SelectionDrag;

		/// <summary>Raised after a column's row filter changed.</summary>
		public event AfterRowFilterChangedEventHandler AfterRowFilterChanged;

		/// <summary>Raised before a cell takes a new value (cancel keeps the old one).</summary>
		public event BeforeCellUpdateEventHandler BeforeCellUpdate;

		/// <summary>Raised after a column was moved.</summary>
		public event AfterColPosChangedEventHandler AfterColPosChanged;

		/// <summary>Raised after a cell's drop-down list closed.</summary>
		public event CellEventHandler AfterCellListCloseUp;

		/// <summary>Raised before a row collapses (cancel keeps it expanded).</summary>
		public event CancelableRowEventHandler BeforeRowCollapsed;

		/// <summary>Raised before a row expands (cancel keeps it collapsed).</summary>
		public event CancelableRowEventHandler BeforeRowExpanded;

		/// <summary>Performs a keyboard action of the grid (e.g. leave edit mode); true when it was performed.</summary>
		public bool PerformAction( UltraGridAction action )
		{
			bool performed = this.DisplayLayout.PerformAction( action, false, false );
			if ( performed )
				this.FireEvent( GridEventIds.AfterPerformAction, new AfterUltraGridPerformActionEventArgs( action ) );
			return performed;
		}

		/// <summary>Raises <see cref="AfterRowFilterChanged"/>.</summary>
		internal void OnAfterRowFilterChanged( AfterRowFilterChangedEventArgs e )
		{
			if ( this.AfterRowFilterChanged != null )
				this.AfterRowFilterChanged( this, e );
		}

		/// <summary>Raises <see cref="BeforeCellUpdate"/>; true when a handler cancelled the update.</summary>
		internal bool OnBeforeCellUpdate( UltraGridCell cell, object newValue )
		{
			if ( this.BeforeCellUpdate == null )
				return false;
			BeforeCellUpdateEventArgs e = new BeforeCellUpdateEventArgs( cell, newValue );
			this.BeforeCellUpdate( this, e );
			return e.Cancel;
		}

		/// <summary>
		/// Tracks the element under the mouse (raising the enter and leave events; the sizing cursor over a sizing edge) and starts a
		/// selection drag when the left button moves over selected rows.
		/// </summary>
		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			UIElement main = this.DisplayLayout.GetUIElement( false );
			UIElement element = main == null ? null : main.ElementFromPoint( e.Location );
			if ( element != this.elementUnderMouse )
			{
				if ( this.elementUnderMouse != null && this.MouseLeaveElement != null )
					this.MouseLeaveElement( this, new UIElementEventArgs( this.elementUnderMouse ) );
				this.elementUnderMouse = element;
				if ( element != null && this.MouseEnterElement != null )
					this.MouseEnterElement( this, new UIElementEventArgs( element ) );
			}
			if ( !this.Capture )
				this.Cursor = element != null && element.PointInAdjustableArea( e.Location ) ? element.Cursor : null;

			if ( e.Button == MouseButtons.Left && this.Selected.Rows.Count > 0 && this.selectionDragStart != Point.Empty )
			{
				Size drag = SystemInformation.DragSize;
				if ( Math.Abs( e.X - this.selectionDragStart.X ) > drag.Width || Math.Abs( e.Y - this.selectionDragStart.Y ) > drag.Height )
				{
					this.selectionDragStart = Point.Empty;
					if ( this.SelectionDrag != null )
						this.SelectionDrag( this, new CancelEventArgs() );
				}
			}
		}

		/// <summary>Remembers where a possible selection drag starts (none when a column header is being dragged to the group-by box or sized),
		/// and where and when the left button was pressed.</summary>
		protected override void OnMouseDown( MouseEventArgs e )
		{
			this.selectionDragStart = e.Location;
			this.leftPressPoint = e.Button == MouseButtons.Left ? this.PointToScreen( e.Location ) : (Point?)null;
			this.leftPressTime = Environment.TickCount;
			base.OnMouseDown( e );
			UltraGridUIElement main = this.DisplayLayout.GetUIElement( false ) as UltraGridUIElement;
			if ( main != null && ( main.IsGroupByDragging || main.CaptureElement is HeaderUIElement ) )
				this.selectionDragStart = Point.Empty;
		}

		/// <summary>Whether a left press at a screen point (on a cell's edit box) ends a double-click begun by the last left press on
		/// the grid; that press is used once.</summary>
		internal bool TakeSecondClick( Point screenPoint )
		{
			Point? first = this.leftPressPoint;
			Size size = SystemInformation.DoubleClickSize;
			this.leftPressPoint = null;
			return first.HasValue && unchecked( Environment.TickCount - this.leftPressTime ) <= SystemInformation.DoubleClickTime
				&& Math.Abs( screenPoint.X - first.Value.X ) <= size.Width / 2 && Math.Abs( screenPoint.Y - first.Value.Y ) <= size.Height / 2;
		}

		/// <summary>Forgets the element under the mouse (raising the leave event).</summary>
		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );
			if ( this.elementUnderMouse != null && this.MouseLeaveElement != null )
				this.MouseLeaveElement( this, new UIElementEventArgs( this.elementUnderMouse ) );
			this.elementUnderMouse = null;
		}
	}
}
