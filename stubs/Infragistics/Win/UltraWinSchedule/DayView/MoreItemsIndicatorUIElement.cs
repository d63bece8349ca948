// Stand-in for the missing rest of the control library: the arrow that tells more appointments lie above or below the visible time slots.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>The arrow that tells more appointments lie above or below the visible time slots of the day view; a click scrolls to them.</summary>
	public class MoreItemsIndicatorUIElement : ImageUIElement
	{
		private bool up;

		/// <summary>Creates the arrow.</summary>
		public MoreItemsIndicatorUIElement( UIElement parent, bool up ) : base( parent, CreateArrow( up ) )
		{
			this.up = up;
		}

		/// <summary>Sets the direction.</summary>
		internal void Initialize( bool up )
		{
			if ( this.up != up )
				this.Image = CreateArrow( up );
			this.up = up;
		}

		private static Image CreateArrow( bool up )
		{
			Bitmap bitmap = new Bitmap( 9, 5 );
			using ( Graphics g = Graphics.FromImage( bitmap ) )
			{
				Point[] points = up
					? new Point[] { new Point( 0, 4 ), new Point( 8, 4 ), new Point( 4, 0 ) }
					: new Point[] { new Point( 0, 0 ), new Point( 8, 0 ), new Point( 4, 4 ) };
				g.FillPolygon( Brushes.Black, points );
			}
			return bitmap;
		}

		/// <summary>Scrolls a page toward the hidden items.</summary>
		protected override void OnClick()
		{
			UltraDayView dayView = this.Control as UltraDayView;
			if ( dayView != null )
				dayView.PerformAction( this.up ? UltraDayViewAction.PageUp : UltraDayViewAction.PageDown );
		}
	}
}
