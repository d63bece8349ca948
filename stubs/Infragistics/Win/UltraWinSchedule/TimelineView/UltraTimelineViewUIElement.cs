// Stand-in for the missing rest of the control library: the main element of a timeline view; holds its client area and hands mouse presses to the selection strategy of the item under the mouse.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The main element of a timeline view: it lays out the client area (column headers and owner
	/// rows) inside the borders, leaving room for the scroll bars, and hands mouse presses that no
	/// element takes to the selection strategy of the selectable item under the mouse (a time slot,
	/// an activity or an owner row), so clicking and dragging select time ranges and activities.
	/// </summary>
	public class UltraTimelineViewUIElement : ControlUIElementBase
	{
		private ISelectionStrategy strategy;
		private ISelectableItem lastItem;

		/// <summary>Creates the main element of a timeline view.</summary>
		public UltraTimelineViewUIElement( UltraTimelineView control ) : base( control, control ) { }

		private UltraTimelineView TimelineView { get { return this.Control as UltraTimelineView; } }

		/// <summary>Lays out the client area inside the borders, leaving room for the scroll bars; the columns are placed anew for the current scroll position.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			UltraTimelineView control = this.TimelineView;
			if ( control == null || control.CalendarInfo == null )
				return;

			ClientAreaUIElement clientArea = UIElement.ExtractExistingElement( oldElements, typeof( ClientAreaUIElement ), true ) as ClientAreaUIElement;
			if ( clientArea == null )
				clientArea = new ClientAreaUIElement( this );

			control.ScrollManager.ClearColumnPositionCache();
			TimelineViewMetrics metrics = control.Metrics;
			Rectangle client = metrics.ClientArea;
			clientArea.Rect = client;
			this.ChildElements.Add( clientArea );

			int hHeight = metrics.ColumnScrollBarHeight;
			if ( hHeight > 0 )
				this.AddScrollBar( oldElements, control.ScrollManager.HScrollBarInfo, new Rectangle( client.Left, client.Bottom, client.Width, hHeight ) );

			int vWidth = metrics.OwnerScrollBarWidth;
			if ( vWidth > 0 )
			{
				int top = client.Top + metrics.ColumnHeaderAreaHeight;
				this.AddScrollBar( oldElements, control.ScrollManager.VScrollBarInfo, new Rectangle( client.Right, top, vWidth, Math.Max( 0, client.Bottom - top ) ) );
			}
			// The reused elements are laid out again too, so the activities follow the calendar info.
			Infragistics.Win.UltraWinSchedule.MonthViewSingle.MonthAreaUIElement.DirtyTree( clientArea );
		}

		private void AddScrollBar( UIElementsCollection oldElements, Infragistics.Win.UltraWinScrollBar.ScrollBarInfo info, Rectangle rect )
		{
			if ( info == null || rect.Width <= 0 || rect.Height <= 0 )
				return;
			Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement element = null;
			if ( oldElements != null )
			{
				foreach ( UIElement old in oldElements )
				{
					Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement candidate = old as Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement;
					if ( candidate != null && candidate.ScrollBarInfo == info )
					{
						element = candidate;
						break;
					}
				}
			}
			if ( element == null )
				element = new Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement( this, info );
			element.Rect = rect;
			this.ChildElements.Add( element );
		}

		#region Mouse routing to the selection strategy

		private ISelectableItem ItemFromPoint( Point point )
		{
			for ( UIElement element = this.ElementFromPoint( point ); element != null; element = element.Parent )
			{
				TimeSlotUIElement slot = element as TimeSlotUIElement;
				if ( slot != null && slot.TimeSlotDescriptor != null )
					return slot.TimeSlotDescriptor;
				ISelectableItem item = element.SelectableItem;
				if ( item != null )
					return item;
			}
			return null;
		}

		/// <summary>Lets the element under the mouse handle the press, then the selection strategy of its selectable item.</summary>
		public override bool ProcessMouseDown( MouseEventArgs e )
		{
			bool handled = base.ProcessMouseDown( e );
			if ( this.CaptureElement != null )
				return handled;

			ISelectionManager manager = this.TimelineView;
			ISelectableItem item = this.ItemFromPoint( e.Location );
			if ( manager == null || item == null )
				return handled;

			ISelectionStrategy strategy = manager.GetSelectionStrategy( item );
			if ( strategy == null )
				return handled;

			MouseMessageInfo info = new MouseMessageInfo( e.Button, MouseMessageType.Down, e.X, e.Y );
			strategy.OnMouseMessage( item, ref info );
			this.strategy = strategy;
			this.lastItem = item;
			if ( this.Control != null )
				this.Control.Capture = true;
			return true;
		}

		/// <summary>Hands mouse moves to the strategy of a press under way.</summary>
		public override void ProcessMouseMove( MouseEventArgs e )
		{
			if ( this.strategy == null )
			{
				UIElement before = this.LastElementEntered;
				base.ProcessMouseMove( e );
				if ( this.TimelineView != null )
					this.TimelineView.OnElementEnteredChanged( before, this.LastElementEntered );
				return;
			}
			ISelectableItem item = this.ItemFromPoint( e.Location ) ?? this.lastItem;
			MouseMessageInfo info = new MouseMessageInfo( e.Button, MouseMessageType.Move, e.X, e.Y );
			this.strategy.OnMouseMessage( item, ref info );
			this.lastItem = item;
		}

		/// <summary>Ends a press under way through its strategy.</summary>
		public override bool ProcessMouseUp( MouseEventArgs e )
		{
			if ( this.strategy == null )
				return base.ProcessMouseUp( e );
			ISelectionStrategy strategy = this.strategy;
			ISelectableItem item = this.ItemFromPoint( e.Location ) ?? this.lastItem;
			this.strategy = null;
			this.lastItem = null;
			if ( this.Control != null )
				this.Control.Capture = false;
			MouseMessageInfo info = new MouseMessageInfo( e.Button, MouseMessageType.Up, e.X, e.Y );
			strategy.OnMouseMessage( item, ref info );
			this.DirtyChildElements( true );
			return true;
		}

		/// <summary>
		/// Routes a double click to the element under the mouse, or to the activity or time slot it
		/// belongs to (which answers it); there only the resize edge is the adjustable area.
		/// </summary>
		public override void ProcessDoubleClick( Point point )
		{
			UIElement element = this.ElementFromPoint( point );
			for ( UIElement ancestor = element; ancestor != null; ancestor = ancestor.Parent )
			{
				if ( ancestor is ActivityUIElementBase || ancestor is TimeSlotUIElement )
				{
					element = ancestor;
					break;
				}
			}
			if ( element != null )
				element.InternalDoubleClick( element.PointInAdjustableArea( point ) );
		}

		/// <summary>Tells the view the mouse left the element it was over.</summary>
		public override void ProcessMouseLeave()
		{
			UIElement before = this.LastElementEntered;
			base.ProcessMouseLeave();
			if ( this.TimelineView != null )
				this.TimelineView.OnElementEnteredChanged( before, null );
		}

		#endregion Mouse routing to the selection strategy
	}
}
