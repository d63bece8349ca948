// Stand-in for the missing rest of the control library: an appointment shown in a day column of the day view.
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
	/// An appointment shown in a day column of the day view: filled and bordered with the
	/// appointment's appearance, with its subject (and location) as text. It is selectable; its top
	/// and bottom edges start a resize, and hovering shows the appointment's tooltip.
	/// </summary>
	public class AppointmentUIElement : UIElement
	{
		/// <summary>Name of the default appointment font.</summary>
		internal const string FONT_NAME = "Tahoma";

		/// <summary>Size of the default appointment font.</summary>
		internal const float FONT_SIZE = 8.25f;

		private const int RESIZE_EDGE = 4;

		private Appointment appointment;

		/// <summary>Creates the element of an appointment.</summary>
		public AppointmentUIElement( UIElement parent, Appointment appointment ) : base( parent )
		{
			this.Initialize( appointment );
		}

		/// <summary>Sets the appointment.</summary>
		internal void Initialize( Appointment appointment )
		{
			this.appointment = appointment;
			this.PrimaryContext = appointment;
		}

		/// <summary>The appointment.</summary>
		public Appointment Appointment
		{
			get { return this.appointment; }
		}

		/// <summary>The day view.</summary>
		internal UltraDayView DayView
		{
			get { return (UltraDayView)this.Control; }
		}

		/// <summary>The appointment, as the item the selection strategy selects and drags.</summary>
		public override ISelectableItem SelectableItem
		{
			get { return this.appointment; }
		}

		/// <summary>A solid border.</summary>
		public override UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.Solid; }
		}

		/// <summary>The appointment's resolved appearance.</summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.DayView.ResolveAppointmentAppearance( this.appointment, ref appearance, ref requestedProps, false );
		}

		/// <summary>Lays out the subject through the appointment editor's element (which also edits it in place), and the location after it.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;
			if ( this.appointment == null )
				return;

			UltraDayView dayView = this.DayView;
			Rectangle rect = this.RectInsideBorders;
			rect.Inflate( -2, -1 );

			EmbeddableEditorBase editor = dayView.AppointmentEditorResolved;
			EmbeddableUIElementBase subject = (EmbeddableUIElementBase)UIElement.ExtractExistingElement( oldElements, editor.GetEmbeddableElementType(), true );
			bool editing = dayView.ShouldIncludeEditElements( this.appointment );
			subject = editor.GetEmbeddableElement( this, dayView.EmbeddableEditorOwner, this.appointment, editing, false, false, false, subject );
			Rectangle subjectRect = rect;
			string location = this.appointment.Location;
			if ( !editing && !string.IsNullOrEmpty( location ) )
				subjectRect.Width = Math.Min( rect.Width, editor.GetSize( dayView.EmbeddableEditorOwner, this.appointment, true, false, false ).Width );
			subject.Rect = subjectRect;
			this.ChildElements.Add( subject );

			if ( !editing && !string.IsNullOrEmpty( location ) && subjectRect.Width < rect.Width )
			{
				AppointmentLocationTextUIElement locationElement = (AppointmentLocationTextUIElement)UIElement.ExtractExistingElement( oldElements, typeof( AppointmentLocationTextUIElement ), true );
				if ( locationElement == null )
					locationElement = new AppointmentLocationTextUIElement( this, "(" + location + ")" );
				else
					locationElement.Text = "(" + location + ")";
				locationElement.Rect = new Rectangle( subjectRect.Right, rect.Y, rect.Width - subjectRect.Width, rect.Height );
				this.ChildElements.Add( locationElement );
			}
		}

		/// <summary>Starts resizing when a point lies on the top or bottom edge (and the appointment may change); false otherwise.</summary>
		internal bool StartResize( Point point )
		{
			if ( this.appointment == null || this.appointment.LockedResolved || this.DayView.DisplayAppointmentInAllDayEventArea( this.appointment ) )
				return false;
			Rectangle rect = this.Rect;
			bool top = point.Y < rect.Top + RESIZE_EDGE;
			bool bottom = point.Y >= rect.Bottom - RESIZE_EDGE;
			if ( !top && !bottom )
				return false;

			AppointmentResizeData data = this.DayView.AppointmentResizeData;
			data.Appointment = this.appointment;
			data.ResizingFromBottom = bottom;
			data.OriginalAppointmentStartTime = this.appointment.StartDateTime;
			data.OriginalAppointmentEndTime = this.appointment.EndDateTime;
			data.WasMoved = false;
			data.LastTotalTimeSlotsSpanned = 0;

			Point pivotPoint = bottom ? new Point( point.X, rect.Top + 1 ) : new Point( point.X, rect.Bottom - 2 );
			TimeSlotUIElement pivot = this.DayView.TimeSlotNearestPoint( pivotPoint, true );
			data.PivotTimeSlotOverallPosition = pivot == null ? 0 : pivot.OverallPosition;
			data.Resizing = true;
			return true;
		}

		/// <summary>Whether a point lies in the body, away from the resize edges.</summary>
		internal bool PointInBodyArea( Point point )
		{
			Rectangle rect = this.Rect;
			return rect.Contains( point ) && point.Y >= rect.Top + RESIZE_EDGE && point.Y < rect.Bottom - RESIZE_EDGE;
		}

		/// <summary>A sizing cursor over the top and bottom edges.</summary>
		public override Cursor Cursor
		{
			get
			{
				Control control = this.Control;
				if ( control != null )
				{
					Point point = control.PointToClient( Control.MousePosition );
					if ( point.Y < this.Rect.Top + RESIZE_EDGE || point.Y >= this.Rect.Bottom - RESIZE_EDGE )
						return Cursors.SizeNS;
				}
				return base.Cursor;
			}
		}

		/// <summary>Hovering over the appointment asks for its tooltip.</summary>
		protected override bool WantsMouseHoverNotification
		{
			get { return true; }
		}

		/// <summary>Shows the appointment's tooltip.</summary>
		protected override void OnMouseHover()
		{
			if ( this.appointment != null && !this.DayView.IsDraggingOrResizingActivity )
				this.DayView.DisplayAppointmentToolTip( this.appointment, this.Rect );
		}

		/// <summary>Reports the double click to the day view, which shows the appointment's dialog.</summary>
		protected override void OnDoubleClick( bool adjustableArea )
		{
			if ( this.appointment != null )
				( (IEmbeddableEditorOwner)this.DayView ).OnActivityDoubleClick( this.appointment );
			base.OnDoubleClick( adjustableArea );
		}

		/// <summary>Hides the appointment's tooltip.</summary>
		protected override void OnMouseLeave()
		{
			this.DayView.HideAppointmentToolTip();
		}
	}
}
