// Stand-in for the missing rest of the control library: the margin around a gauge.
namespace Infragistics.UltraGauge.Resources
{
	/// <summary>The margin around a gauge, in pixels or percent of the control.</summary>
	public class Margin
	{
		/// <summary>Creates an empty margin.</summary>
		public Margin() { }

		/// <summary>Creates the margin.</summary>
		public Margin(double left, double top, double right, double bottom, Measure measure)
		{
			this.Left = left; this.Top = top; this.Right = right; this.Bottom = bottom; this.Measure = measure;
		}

		/// <summary>Left.</summary>
		public double Left { get; set; }
		/// <summary>Top.</summary>
		public double Top { get; set; }
		/// <summary>Right.</summary>
		public double Right { get; set; }
		/// <summary>Bottom.</summary>
		public double Bottom { get; set; }
		/// <summary>How the sides are measured.</summary>
		public Measure Measure { get; set; }

		/// <summary>The rectangle inside the margin.</summary>
		public System.Drawing.RectangleF Apply(System.Drawing.RectangleF rect)
		{
			double l = this.Left, t = this.Top, r = this.Right, b = this.Bottom;
			if (this.Measure == Measure.Percent)
			{
				l *= rect.Width / 100; r *= rect.Width / 100; t *= rect.Height / 100; b *= rect.Height / 100;
			}
			return new System.Drawing.RectangleF(rect.X + (float)l, rect.Y + (float)t, System.Math.Max(0, rect.Width - (float)(l + r)), System.Math.Max(0, rect.Height - (float)(t + b)));
		}
	}
}
