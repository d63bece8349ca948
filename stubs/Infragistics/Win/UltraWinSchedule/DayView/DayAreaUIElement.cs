// Stand-in for the missing rest of the control library: the area of the day view that holds a column of time slots per day in view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>The area of the day view that holds a <see cref="DayUIElement"/> (time slots and appointments) per column in view.</summary>
	public class DayAreaUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public DayAreaUIElement( UIElement parent ) : base( parent )
		{
		}

		/// <summary>The day view.</summary>
		internal UltraDayView DayView
		{
			get { return (UltraDayView)this.Control; }
		}

		/// <summary>Lays out one day element per column in view, side by side, each as wide as the column.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			UltraDayView dayView = this.DayView;
			Rectangle rect = this.RectInsideBorders;
			InViewColumnsCollection columns = dayView.InViewColumns;
			int left = rect.X;
			for ( int i = 0; i < columns.Count; i++ )
			{
				InViewColumn column = columns[ i ];
				DayUIElement day = (DayUIElement)UIElement.ExtractExistingElement( oldElements, typeof( DayUIElement ), true );
				if ( day != null )
					day.Dispose();
				day = new DayUIElement( this, i == 0, column.Date, column.Owner );
				day.InViewColumn = column;
				int width = dayView.GetColumnWidth( i );
				day.Rect = new Rectangle( left, rect.Y, width, rect.Height );
				left += width;
				this.ChildElements.Add( day );
				// The new day's time slots are placed now, so a slot is found by its index (keyboard moves) right after a scroll.
				day.VerifyChildElements( false );
			}
		}
	}
}
