// Stand-in for the missing rest of the control library: draws the small clock images of appointment start and end times.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Draws the small clock images that show an appointment's start or end time.</summary>
	internal static class Clock
	{
		/// <summary>A clock face of a size with hands at a time, in the colors given.</summary>
		internal static Image GetClockImage( DateTime time, int size, Color backColor, Color foreColor )
		{
			size = Math.Max( 6, size );
			Bitmap bitmap = new Bitmap( size, size );
			using ( Graphics g = Graphics.FromImage( bitmap ) )
			{
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				Rectangle face = new Rectangle( 0, 0, size - 1, size - 1 );
				using ( Brush back = new SolidBrush( backColor.IsEmpty ? Color.White : backColor ) )
					g.FillEllipse( back, face );
				Color fore = foreColor.IsEmpty ? Color.Black : foreColor;
				using ( Pen pen = new Pen( fore ) )
				{
					g.DrawEllipse( pen, face );
					float c = ( size - 1 ) / 2f;
					double hourAngle = ( ( time.Hour % 12 ) + time.Minute / 60.0 ) * Math.PI / 6 - Math.PI / 2;
					double minuteAngle = time.Minute * Math.PI / 30 - Math.PI / 2;
					g.DrawLine( pen, c, c, c + (float)( Math.Cos( hourAngle ) * c * 0.5 ), c + (float)( Math.Sin( hourAngle ) * c * 0.5 ) );
					g.DrawLine( pen, c, c, c + (float)( Math.Cos( minuteAngle ) * c * 0.8 ), c + (float)( Math.Sin( minuteAngle ) * c * 0.8 ) );
				}
			}
			return bitmap;
		}

		/// <summary>A clock face of a size with hands at a time, black on white (or white on black when inverted).</summary>
		internal static Image GetClockImage( DateTime time, int size, bool inverted )
		{
			return inverted ? GetClockImage( time, size, Color.Black, Color.White ) : GetClockImage( time, size, Color.White, Color.Black );
		}
	}
}
