// Stand-in for the missing rest of the control library: the header of one column of a timeline interval; shows the column's date text (which the ColumnHeaderInitializing event may change) and the interval's date navigation buttons.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The header of one column of a timeline interval. Each layout raises the control's
	/// ColumnHeaderInitializing event, whose handlers may change the text and appearance; the text
	/// is drawn in a text element, and the first and last headers of an interval get the date
	/// navigation buttons when the interval shows them.
	/// </summary>
	public class ColumnHeaderUIElement : AdjustableUIElement
	{
		private DateTimeInterval interval;
		private DateTime startTime;
		private DateTime endTime;
		private int visibleIndex;
		private AppearanceData? initializedAppearance;

		/// <summary>Creates a column header.</summary>
		public ColumnHeaderUIElement( UIElement parent ) : base( parent, false, false ) { }

		/// <summary>Sets the column the header shows.</summary>
		internal void Initialize( DateTimeInterval interval, DateTime startTime, DateTime endTime, int visibleIndex )
		{
			this.interval = interval;
			this.startTime = startTime;
			this.endTime = endTime;
			this.visibleIndex = visibleIndex;
			this.PrimaryContext = interval;
		}

		/// <summary>The interval of the column.</summary>
		public DateTimeInterval DateTimeInterval { get { return this.interval; } }

		/// <summary>The start of the column.</summary>
		public DateTime StartTime { get { return this.startTime; } }

		/// <summary>The end of the column.</summary>
		public DateTime EndTime { get { return this.endTime; } }

		/// <summary>The index of the header among the visible headers of its interval.</summary>
		public int VisibleIndex { get { return this.visibleIndex; } }

		/// <summary>The column header appearance of the control, the interval's header appearance and what the initializing event set.</summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( this.initializedAppearance.HasValue )
			{
				AppearanceData data = this.initializedAppearance.Value;
				AppearanceData.Merge( ref appearance, ref data, ref requestedProps );
			}

			if ( this.interval != null && this.interval.HasHeaderAppearance )
				this.interval.HeaderAppearance.MergeData( ref appearance, ref requestedProps );

			ITimelineControl timelineControl = this.Control as ITimelineControl;
			if ( timelineControl != null )
			{
				timelineControl.MergeAppearance( TimelineAppearance.DateTimeIntervalColumnHeader, ref appearance, ref requestedProps );
				timelineControl.MergeAppearance( TimelineAppearance.Main, ref appearance, ref requestedProps );
			}

			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
			{
				appearance.BackColor = SystemColors.Control;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
			if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
			{
				appearance.ForeColor = SystemColors.ControlText;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
			if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 )
			{
				appearance.BorderColor = SystemColors.ControlDark;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}
		}

		/// <summary>A plain border.</summary>
		public override UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.Solid; }
			set { }
		}

		/// <summary>Raises ColumnHeaderInitializing, then lays out the text and the navigation buttons.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			ITimelineControl timelineControl = this.Control as ITimelineControl;
			if ( timelineControl == null || this.interval == null )
				return;

			string text = this.interval.FormatDateRange( this.startTime, this.endTime );
			ColumnHeaderInitializingEventArgs e = new ColumnHeaderInitializingEventArgs( this, this.startTime, this.endTime, text );
			timelineControl.RaiseColumnHeaderInitializing( e );
			this.initializedAppearance = e.AppearanceData;

			Rectangle rect = this.RectInsideBorders;

			bool showButtons = false;
			switch ( this.interval.DateNavigationButtonVisibilityResolved )
			{
				case DateTimeIntervalDateNavigationButtonVisibility.ShowOnAllHeaders:
					showButtons = true;
					break;
				case DateTimeIntervalDateNavigationButtonVisibility.ShowOnFirstAndLastHeader:
					ColumnHeaderAreaUIElement area = this.Parent as ColumnHeaderAreaUIElement;
					showButtons = area != null &&
						( timelineControl.ScrollManager.IsFirstButtonHeader( area, this ) || timelineControl.ScrollManager.IsLastButtonHeader( area, this ) );
					break;
			}

			Size buttonSize = DateNavigationButtonUIElement.ElementSize;
			Size padding = DateNavigationButtonUIElement.ElementPadding;
			int buttonSpace = buttonSize.Width + padding.Width * 2;
			if ( showButtons && rect.Width >= buttonSpace * 2 )
			{
				int top = rect.Top + Math.Max( 0, ( rect.Height - buttonSize.Height ) / 2 );

				DateNavigationButtonUIElement back = this.ExtractButton( oldElements, DateNavigationDirection.Backward );
				back.Rect = new Rectangle( rect.Left + padding.Width, top, buttonSize.Width, buttonSize.Height );
				this.ChildElements.Add( back );

				DateNavigationButtonUIElement forward = this.ExtractButton( oldElements, DateNavigationDirection.Forward );
				forward.Rect = new Rectangle( rect.Right - padding.Width - buttonSize.Width, top, buttonSize.Width, buttonSize.Height );
				this.ChildElements.Add( forward );

				rect.X += buttonSpace;
				rect.Width -= buttonSpace * 2;
			}

			TextUIElement textElement = UIElement.ExtractExistingElement( oldElements, typeof( TextUIElement ), true ) as TextUIElement;
			if ( textElement == null )
				textElement = new TextUIElement( this, e.Text );
			else
				textElement.Text = e.Text;
			textElement.Rect = rect;
			this.ChildElements.Add( textElement );
		}

		private DateNavigationButtonUIElement ExtractButton( UIElementsCollection oldElements, DateNavigationDirection direction )
		{
			if ( oldElements != null )
			{
				foreach ( UIElement element in oldElements )
				{
					DateNavigationButtonUIElement button = element as DateNavigationButtonUIElement;
					if ( button != null && button.NavigationDirection == direction )
					{
						button.Initialize( direction );
						return button;
					}
				}
			}
			return new DateNavigationButtonUIElement( this, direction );
		}
	}
}
