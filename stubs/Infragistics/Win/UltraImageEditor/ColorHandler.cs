// Stand-in for the missing rest of the control library: conversions between RGB and HSV colors (all channels 0 to 255).
using System;
using System.Drawing;

namespace Infragistics.Win.UltraImageEditor
{
	/// <summary>Conversions between RGB and HSV colors; hue, saturation and value are scaled 0 to 255.</summary>
	public static class ColorHandler
	{
		/// <summary>An RGB color.</summary>
		public struct RGB
		{
			/// <summary>Red.</summary>
			public int Red;
			/// <summary>Green.</summary>
			public int Green;
			/// <summary>Blue.</summary>
			public int Blue;

			/// <summary>Creates the color.</summary>
			public RGB(int red, int green, int blue) { this.Red = red; this.Green = green; this.Blue = blue; }
		}

		/// <summary>An HSV color (0 to 255 each).</summary>
		public struct HSV
		{
			/// <summary>Hue.</summary>
			public int Hue;
			/// <summary>Saturation.</summary>
			public int Saturation;
			/// <summary>Value (brightness).</summary>
			public int value;

			/// <summary>Creates the color.</summary>
			public HSV(int hue, int saturation, int value) { this.Hue = hue; this.Saturation = saturation; this.value = value; }
		}

		/// <summary>The RGB color of an HSV color.</summary>
		public static RGB HSVtoRGB(HSV hsv)
		{
			double h = hsv.Hue * 360.0 / 255, s = hsv.Saturation / 255.0, v = hsv.value / 255.0;
			double r = v, g = v, b = v;
			if (s > 0)
			{
				double sector = (h % 360) / 60;
				int i = (int)Math.Floor(sector);
				double f = sector - i, p = v * (1 - s), q = v * (1 - s * f), t = v * (1 - s * (1 - f));
				switch (i)
				{
					case 0: r = v; g = t; b = p; break;
					case 1: r = q; g = v; b = p; break;
					case 2: r = p; g = v; b = t; break;
					case 3: r = p; g = q; b = v; break;
					case 4: r = t; g = p; b = v; break;
					default: r = v; g = p; b = q; break;
				}
			}
			return new RGB((int)Math.Round(r * 255), (int)Math.Round(g * 255), (int)Math.Round(b * 255));
		}

		/// <summary>The HSV color of an RGB color.</summary>
		public static HSV RGBtoHSV(RGB rgb)
		{
			double r = rgb.Red / 255.0, g = rgb.Green / 255.0, b = rgb.Blue / 255.0;
			double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b)), delta = max - min;
			double h = 0;
			if (delta > 0)
			{
				if (max == r) h = 60 * (((g - b) / delta) % 6);
				else if (max == g) h = 60 * ((b - r) / delta + 2);
				else h = 60 * ((r - g) / delta + 4);
				if (h < 0) h += 360;
			}
			double s = max == 0 ? 0 : delta / max;
			return new HSV((int)Math.Round(h * 255 / 360), (int)Math.Round(s * 255), (int)Math.Round(max * 255));
		}

		/// <summary>The RGB of a color.</summary>
		public static RGB FromColor(Color color) { return new RGB(color.R, color.G, color.B); }

		/// <summary>The color of an RGB.</summary>
		public static Color ToColor(RGB rgb) { return Color.FromArgb(Clamp(rgb.Red), Clamp(rgb.Green), Clamp(rgb.Blue)); }

		private static int Clamp(int value) { return Math.Max(0, Math.Min(255, value)); }
	}
}
