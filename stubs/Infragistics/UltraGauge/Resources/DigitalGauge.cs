// Stand-in for the missing rest of the control library: a gauge that shows a text as digits.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A gauge that shows a text as digits, filled with its font brush.</summary>
	public class DigitalGauge : Gauge
	{
		private readonly BrushElementCollection fontBrushElements = new BrushElementCollection();

		/// <summary>The text shown.</summary>
		public string Text { get; set; } = string.Empty;

		/// <summary>The number of digit cells.</summary>
		public int Digits { get; set; } = 8;

		/// <summary>The fills of the digits.</summary>
		public BrushElementCollection FontBrushElements { get { return this.fontBrushElements; } }

		/// <summary>The first fill of the digits.</summary>
		public BrushElement FontBrushElement
		{
			get { return this.fontBrushElements.Count > 0 ? this.fontBrushElements[0] : null; }
			set { this.fontBrushElements.Clear(); if (value != null) this.fontBrushElements.Add(value); }
		}

		/// <summary>Draws the text as large digits filling the gauge.</summary>
		public override void Draw(Graphics graphics, RectangleF controlBounds, Font font, Color foreColor)
		{
			RectangleF r = this.Margin.Apply(controlBounds);
			string text = this.Text ?? string.Empty;
			if (r.Width < 1 || r.Height < 1 || text.Length == 0)
				return;
			using (GraphicsPath path = new GraphicsPath())
			using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
			{
				float size = Math.Max(4f, Math.Min(r.Height, r.Width * 1.6f / Math.Max(this.Digits, text.Length)));
				path.AddString(text, FontFamily.GenericMonospace, (int)FontStyle.Bold, size, r, format);
				if (this.fontBrushElements.Count > 0)
					this.fontBrushElements.Fill(graphics, path, path.GetBounds());
				else
					using (SolidBrush brush = new SolidBrush(foreColor))
						graphics.FillPath(brush, path);
			}
		}
	}
}
