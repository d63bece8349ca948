// Stand-in for the missing rest of the control library: the area of the day view that holds headers, hour labels and day columns.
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
	/// The area of the day view that holds the top-left corner, the heading area (day headers and
	/// all-day events), the time slot descriptors (hour labels) at the left and the day area.
	/// </summary>
	public class MainUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public MainUIElement( UIElement parent ) : base( parent )
		{
		}

		/// <summary>The day view.</summary>
		internal UltraDayView DayView
		{
			get { return (UltraDayView)this.Control; }
		}

		/// <summary>Lays out the corner, the heading area, the hour labels and the day area.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			UltraDayView dayView = this.DayView;
			Rectangle rect = this.RectInsideBorders;
			int headingHeight = Math.Max( 0, Math.Min( rect.Height, dayView.HeadingAreaHeight ) );
			int descriptorWidth = Math.Max( 0, Math.Min( rect.Width, dayView.TimeSlotDescriptorAreaMetrics.ContainerWidth ) );
			int dayAreaWidth = Math.Max( 0, rect.Width - descriptorWidth - dayView.ScrollBarWidth );

			TopLeftAreaUIElement topLeft = (TopLeftAreaUIElement)UIElement.ExtractExistingElement( oldElements, typeof( TopLeftAreaUIElement ), true );
			if ( topLeft == null )
				topLeft = new TopLeftAreaUIElement( this );
			topLeft.Rect = new Rectangle( rect.X, rect.Y, descriptorWidth, headingHeight );
			topLeft.DirtyChildElements( false );
			this.ChildElements.Add( topLeft );

			HeadingAreaUIElement heading = (HeadingAreaUIElement)UIElement.ExtractExistingElement( oldElements, typeof( HeadingAreaUIElement ), true );
			if ( heading == null )
				heading = new HeadingAreaUIElement( this );
			heading.Rect = new Rectangle( rect.X + descriptorWidth, rect.Y, dayAreaWidth, headingHeight );
			heading.DirtyChildElements( false );
			this.ChildElements.Add( heading );

			TimeSlotDescriptorAreaContainerUIElement descriptors = (TimeSlotDescriptorAreaContainerUIElement)UIElement.ExtractExistingElement( oldElements, typeof( TimeSlotDescriptorAreaContainerUIElement ), true );
			if ( descriptors == null )
				descriptors = new TimeSlotDescriptorAreaContainerUIElement( this );
			descriptors.Rect = new Rectangle( rect.X, rect.Y + headingHeight, descriptorWidth, rect.Height - headingHeight );
			descriptors.DirtyChildElements( false );
			this.ChildElements.Add( descriptors );

			DayAreaUIElement dayArea = (DayAreaUIElement)UIElement.ExtractExistingElement( oldElements, typeof( DayAreaUIElement ), true );
			if ( dayArea == null )
				dayArea = new DayAreaUIElement( this );
			dayArea.Rect = new Rectangle( rect.X + descriptorWidth, rect.Y + headingHeight, dayAreaWidth, rect.Height - headingHeight );
			dayArea.DirtyChildElements( false );
			this.ChildElements.Add( dayArea );

			// The time slot scroll bar at the right of the day area, its value the first visible slot.
			dayView.ResetTimeSlotScrollbarMetrics();
			Infragistics.Win.UltraWinScrollBar.ScrollBarInfo info = dayView.TimeSlotScrollBar;
			int scrollBarWidth = rect.Width - descriptorWidth - dayAreaWidth;
			if ( info == null || scrollBarWidth <= 0 )
				return;
			Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement scrollBar = (Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement)UIElement.ExtractExistingElement( oldElements, typeof( Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement ), true );
			if ( scrollBar == null )
				scrollBar = new Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement( this, info );
			scrollBar.ScrollBarInfo = info;
			scrollBar.Rect = new Rectangle( rect.Right - scrollBarWidth, rect.Y + headingHeight, scrollBarWidth, rect.Height - headingHeight - dayView.ColumnGroupScrollBarHeight );
			this.ChildElements.Add( scrollBar );
		}
	}
}
