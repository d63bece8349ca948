// Stand-in for the missing rest of the control library: the print document of the schedule controls, which a control measures and lays out against while printing.
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The print document of the schedule controls.</summary>
	public class UltraSchedulePrintDocument : System.Drawing.Printing.PrintDocument
	{
		private Bitmap measureBitmap;

		/// <summary>How colours are printed (in colour, or as shades of grey).</summary>
		public ColorRenderMode PrintColorStyle { get; set; }

		/// <summary>A graphics object to measure text with while printing.</summary>
		internal Graphics GetMeasurementGraphics()
		{
			if (this.measureBitmap == null)
				this.measureBitmap = new Bitmap(1, 1);
			return Graphics.FromImage(this.measureBitmap);
		}

		/// <summary>Whether a day of the week is printed (when it is visible).</summary>
		internal bool IsDayOfWeekVisible(DayOfWeek dayOfWeek, object control)
		{
			return dayOfWeek != null && dayOfWeek.Visible;
		}
	}
}
