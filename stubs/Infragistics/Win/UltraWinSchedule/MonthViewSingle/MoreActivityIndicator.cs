// Stand-in for the missing rest of the control library: the look of the indicator of a day with more activities than fit.
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>The size of the indicator drawn in a day cell that has more activities than fit.</summary>
	internal static class MoreActivityIndicator
	{
		/// <summary>The size of the indicator.</summary>
		internal static readonly Size imageSize = new Size(11, 7);

		/// <summary>The arrow image that tells more activities lie above (up) or below (down).</summary>
		internal static System.Drawing.Image GetMoreActivityIndicator(UltraScheduleControlRoleBase role, bool down)
		{
			System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(imageSize.Width, imageSize.Height);
			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
			{
				int w = imageSize.Width - 1, h = imageSize.Height - 1;
				System.Drawing.Point[] points = down
					? new System.Drawing.Point[] { new System.Drawing.Point(0, 0), new System.Drawing.Point(w, 0), new System.Drawing.Point(w / 2, h) }
					: new System.Drawing.Point[] { new System.Drawing.Point(0, h), new System.Drawing.Point(w, h), new System.Drawing.Point(w / 2, 0) };
				g.FillPolygon(System.Drawing.Brushes.Black, points);
			}
			return bitmap;
		}
	}
}
