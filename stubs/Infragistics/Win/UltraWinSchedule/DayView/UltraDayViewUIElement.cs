// Stand-in for the missing rest of the control library: the main element of the day view control.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// The main element of the day view control: it holds the <see cref="MainUIElement"/> over its
	/// whole area and hands the mouse messages over selectable items (time slots, appointments,
	/// days) to the day view's selection strategy, which selects, drags and resizes.
	/// </summary>
	public class UltraDayViewUIElement : ControlUIElementBase
	{
		private ISelectionStrategy strategy;
		private ISelectableItem lastItem;
		private bool resizing;

		/// <summary>Creates the main element of a day view.</summary>
		public UltraDayViewUIElement( UltraDayView dayView ) : base( dayView )
		{
		}

		/// <summary>The day view.</summary>
		public UltraDayView DayView
		{
			get { return (UltraDayView)this.Control; }
		}

		/// <summary>Paints with the day view's control appearance.</summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.DayView.ResolveGeneralAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>Places the main element over the area inside the borders.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			MainUIElement main = (MainUIElement)UIElement.ExtractExistingElement( oldElements, typeof( MainUIElement ), true );
			if ( main == null )
				main = new MainUIElement( this );
			main.Rect = this.RectInsideBorders;
			DirtyDescendants( main );
			this.ChildElements.Add( main );
		}

		/// <summary>Marks an element and all its reused descendants to be laid out again (the day view relays out as a whole).</summary>
		private static void DirtyDescendants( UIElement element )
		{
			element.DirtyChildElements( false );
			foreach ( UIElement child in element.ChildElements.ToArray() )
			{
				if ( child != null )
					DirtyDescendants( child );
			}
		}

		#region Mouse routing to the selection strategy

		private ISelectableItem ItemFromPoint( Point point )
		{
			for ( UIElement element = this.ElementFromPoint( point ); element != null; element = element.Parent )
			{
				ISelectableItem item = element.SelectableItem;
				if ( item != null )
				{
					SelectableTimeSlot slot = item as SelectableTimeSlot;
					if ( slot != null && this.resizing )
						slot.Type = SelectableTimeSlotType.AppointmentResizing;
					return item;
				}
			}
			return null;
		}

		/// <summary>Lets the element under the mouse handle the press, then the selection strategy of its selectable item.</summary>
		public override bool ProcessMouseDown( MouseEventArgs e )
		{
			bool handled = base.ProcessMouseDown( e );
			if ( this.CaptureElement != null )
				return handled;

			UltraDayView dayView = this.DayView;
			ISelectionManager manager = dayView;
			UIElement element = this.ElementFromPoint( e.Location );
			AppointmentUIElement apptElement = element == null ? null : ( element as AppointmentUIElement ?? element.GetAncestor( typeof( AppointmentUIElement ) ) as AppointmentUIElement );
			this.resizing = false;
			if ( apptElement != null && e.Button == MouseButtons.Left && apptElement.StartResize( e.Location ) )
				this.resizing = true;

			ISelectableItem item = this.ItemFromPoint( e.Location );
			if ( this.resizing && !( item is SelectableTimeSlot ) )
			{
				TimeSlotUIElement slotElement = dayView.TimeSlotNearestPoint( e.Location, true );
				item = slotElement == null ? null : slotElement.SelectableItem;
				if ( item is SelectableTimeSlot )
					( (SelectableTimeSlot)item ).Type = SelectableTimeSlotType.AppointmentResizing;
			}
			if ( item == null )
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
				this.DayView.OnElementEnteredChanged( before, this.LastElementEntered );
				return;
			}
			ISelectableItem item = this.ItemFromPoint( e.Location );
			if ( this.resizing && !( item is SelectableTimeSlot ) )
			{
				TimeSlotUIElement slotElement = this.DayView.TimeSlotNearestPoint( e.Location, true );
				item = slotElement == null ? null : slotElement.SelectableItem;
				if ( item is SelectableTimeSlot )
					( (SelectableTimeSlot)item ).Type = SelectableTimeSlotType.AppointmentResizing;
			}
			if ( item == null )
				item = this.lastItem;
			if ( this.resizing )
				this.DayView.AppointmentResizeData.WasMoved = true;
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
			if ( this.resizing )
			{
				this.resizing = false;
				this.DayView.AppointmentResizeData.Resizing = false;
			}
			this.DirtyChildElements( true );
			return true;
		}

		/// <summary>Routes a double click to the appointment under the mouse (also from its subject or location), else to the element under the mouse.</summary>
		public override void ProcessDoubleClick( Point point )
		{
			UIElement element = this.ElementFromPoint( point );
			UIElement apptElement = element == null ? null : element.GetAncestor( typeof( AppointmentUIElement ) );
			if ( apptElement != null )
				apptElement.InternalDoubleClick( false );
			else
				base.ProcessDoubleClick( point );
		}

		/// <summary>Tells the day view the mouse left the element it was over.</summary>
		public override void ProcessMouseLeave()
		{
			UIElement before = this.LastElementEntered;
			base.ProcessMouseLeave();
			this.DayView.OnElementEnteredChanged( before, null );
		}

		#endregion Mouse routing to the selection strategy
	}
}
