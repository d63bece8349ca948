// Stand-in for the missing rest of the control library: the heading area of the day view: day headers over the all-day event area.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>The heading area of the day view: a header per column in view over the all-day event area.</summary>
	public class HeadingAreaUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public HeadingAreaUIElement( UIElement parent ) : base( parent )
		{
		}

		/// <summary>The day view.</summary>
		internal UltraDayView DayView
		{
			get { return (UltraDayView)this.Control; }
		}

		/// <summary>Lays out the day headers (one per column in view) and the all-day event area below them.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			UltraDayView dayView = this.DayView;
			Rectangle rect = this.RectInsideBorders;
			int headerHeight = Math.Min( rect.Height, dayView.DayHeaderHeightMinimum );
			InViewColumnsCollection columns = dayView.InViewColumns;
			int left = rect.X;
			for ( int i = 0; i < columns.Count; i++ )
			{
				InViewColumn column = columns[ i ];
				DayHeaderUIElement header = (DayHeaderUIElement)UIElement.ExtractExistingElement( oldElements, typeof( DayHeaderUIElement ), true );
				if ( header != null )
					header.Dispose();
				header = new DayHeaderUIElement( this, column.Date, false, i == 0, i == columns.Count - 1, column.Owner );
				int width = dayView.GetColumnWidth( i );
				header.Rect = new Rectangle( left, rect.Y, width, headerHeight );
				left += width;
				this.ChildElements.Add( header );
			}

			if ( rect.Height > headerHeight )
			{
				AllDayEventAreaUIElement allDay = (AllDayEventAreaUIElement)UIElement.ExtractExistingElement( oldElements, typeof( AllDayEventAreaUIElement ), true );
				if ( allDay == null )
					allDay = new AllDayEventAreaUIElement( this );
				allDay.Rect = new Rectangle( rect.X, rect.Y + headerHeight, rect.Width, rect.Height - headerHeight );
				allDay.DirtyChildElements( false );
				this.ChildElements.Add( allDay );
			}
		}
	}
}
