// Stand-in for the missing rest of the control library: a color wheel to pick a hue and saturation.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win.UltraImageEditor
{
	/// <summary>A color wheel: the angle picks the hue, the distance from the center the saturation; <see cref="Color"/> is the picked color.</summary>
	public class ColorWheelControl : Control
	{
		private ColorHandler.HSV hsv = new ColorHandler.HSV(0, 0, 255);
		private Bitmap wheel;

		/// <summary>Raised when the color changes.</summary>
		public event EventHandler ColorChanged;

		/// <summary>Creates the wheel.</summary>
		public ColorWheelControl()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			this.Size = new Size(150, 150);
		}

		/// <summary>The picked color.</summary>
		public Color Color
		{
			get { return ColorHandler.ToColor(ColorHandler.HSVtoRGB(this.hsv)); }
			set { this.SetHSV(ColorHandler.RGBtoHSV(ColorHandler.FromColor(value))); }
		}

		/// <summary>The picked color as RGB.</summary>
		public ColorHandler.RGB RGB { get { return ColorHandler.HSVtoRGB(this.hsv); } }

		/// <summary>The picked color as HSV.</summary>
		public ColorHandler.HSV HSV { get { return this.hsv; } }

		/// <summary>Sets the color from hue, saturation and value (0 to 255).</summary>
		public void SetColor(int hue, int saturation, int value)
		{
			this.SetHSV(new ColorHandler.HSV(Math.Max(0, Math.Min(255, hue)), Math.Max(0, Math.Min(255, saturation)), Math.Max(0, Math.Min(255, value))));
		}

		private void SetHSV(ColorHandler.HSV value)
		{
			bool brightnessChanged = value.value != this.hsv.value;
			this.hsv = value;
			if (brightnessChanged && this.wheel != null)
			{
				this.wheel.Dispose();
				this.wheel = null;
			}
			this.Invalidate();
			EventHandler handler = this.ColorChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		private Rectangle WheelRect
		{
			get
			{
				int size = Math.Max(1, Math.Min(this.ClientSize.Width, this.ClientSize.Height) - 4);
				return new Rectangle((this.ClientSize.Width - size) / 2, (this.ClientSize.Height - size) / 2, size, size);
			}
		}

		/// <summary>Draws the wheel and the picked point.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle r = this.WheelRect;
			if (this.wheel == null || this.wheel.Width != r.Width)
			{
				if (this.wheel != null) this.wheel.Dispose();
				this.wheel = new Bitmap(r.Width, r.Height);
				double radius = r.Width / 2.0;
				for (int y = 0; y < r.Height; y++)
					for (int x = 0; x < r.Width; x++)
					{
						double dx = x - radius, dy = y - radius, d = Math.Sqrt(dx * dx + dy * dy);
						if (d > radius) continue;
						double angle = (Math.Atan2(-dy, dx) * 180 / Math.PI + 360) % 360;
						ColorHandler.RGB rgb = ColorHandler.HSVtoRGB(new ColorHandler.HSV((int)(angle * 255 / 360), (int)(d / radius * 255), this.hsv.value));
						this.wheel.SetPixel(x, y, ColorHandler.ToColor(rgb));
					}
			}
			e.Graphics.DrawImage(this.wheel, r.Location);
			double a = this.hsv.Hue * 2 * Math.PI / 255, dist = this.hsv.Saturation / 255.0 * r.Width / 2;
			Point p = new Point(r.X + r.Width / 2 + (int)(Math.Cos(a) * dist), r.Y + r.Height / 2 - (int)(Math.Sin(a) * dist));
			e.Graphics.DrawEllipse(Pens.Black, p.X - 3, p.Y - 3, 6, 6);
		}

		/// <summary>Picks the color under the mouse.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.PickAt(e.Location);
		}

		/// <summary>Picks the color under the mouse while dragging.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left)
				this.PickAt(e.Location);
		}

		private void PickAt(Point point)
		{
			Rectangle r = this.WheelRect;
			double radius = r.Width / 2.0, dx = point.X - (r.X + radius), dy = point.Y - (r.Y + radius);
			double d = Math.Min(radius, Math.Sqrt(dx * dx + dy * dy));
			double angle = (Math.Atan2(-dy, dx) * 180 / Math.PI + 360) % 360;
			this.SetColor((int)(angle * 255 / 360), (int)(d / Math.Max(1, radius) * 255), this.hsv.value);
		}

		/// <summary>Releases the wheel image.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.wheel != null)
			{
				this.wheel.Dispose();
				this.wheel = null;
			}
			base.Dispose(disposing);
		}
	}
}
