// Stand-in for the missing rest of the control library: the small arrow images that mark an activity continuing before or after the visible range.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Draws the small left ("from") and right ("to") arrow images of continuing activities.</summary>
	internal static class ToFromArrow
	{
		private const int Size = 9;

		/// <summary>A left-pointing arrow.</summary>
		internal static Image GetFromArrowImage()
		{
			return Draw(true);
		}

		/// <summary>A right-pointing arrow.</summary>
		internal static Image GetToArrowImage()
		{
			return Draw(false);
		}

		private static Image Draw(bool left)
		{
			Bitmap bitmap = new Bitmap(Size, Size);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				Point[] points = left
					? new Point[] { new Point(Size - 2, 1), new Point(1, Size / 2), new Point(Size - 2, Size - 2) }
					: new Point[] { new Point(1, 1), new Point(Size - 2, Size / 2), new Point(1, Size - 2) };
				g.FillPolygon(Brushes.Black, points);
			}
			return bitmap;
		}
	}
}
