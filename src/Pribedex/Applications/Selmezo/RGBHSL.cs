using System;
using System.Drawing;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Converts colours between RGB and HSL (hue, saturation, lightness), and changes a colour's
    /// lightness.
    /// </summary>
    public static class RGBHSL
    {
        /// <summary>
        /// A colour in HSL: hue 0 to 1 (a full turn), saturation and lightness 0 to 1.
        /// </summary>
        public class HSL
        {
            private double m_h;
            private double m_s;
            private double m_l;

            /// <summary>Gets or sets the hue, 0 to 1.</summary>
            public double H
            {
                get { return m_h; }
                set { m_h = Clamp(value); }
            }

            /// <summary>Gets or sets the saturation, 0 to 1.</summary>
            public double S
            {
                get { return m_s; }
                set { m_s = Clamp(value); }
            }

            /// <summary>Gets or sets the lightness, 0 to 1.</summary>
            public double L
            {
                get { return m_l; }
                set { m_l = Clamp(value); }
            }

            private static double Clamp(double value)
            {
                return value < 0 ? 0 : value > 1 ? 1 : value;
            }
        }

        /// <summary>
        /// Converts an RGB colour to HSL.
        /// </summary>
        public static HSL RGB_to_HSL(Color color)
        {
            HSL hsl = new HSL();
            hsl.H = color.GetHue() / 360.0;
            hsl.L = color.GetBrightness();
            hsl.S = color.GetSaturation();
            return hsl;
        }

        /// <summary>
        /// Converts an HSL colour to RGB (fully opaque).
        /// </summary>
        public static Color HSL_to_RGB(HSL hsl)
        {
            double r = hsl.L, g = hsl.L, b = hsl.L;
            if (hsl.S > 0)
            {
                double q = hsl.L < 0.5 ? hsl.L * (1 + hsl.S) : hsl.L + hsl.S - hsl.L * hsl.S;
                double p = 2 * hsl.L - q;
                r = HueToRgb(p, q, hsl.H + 1.0 / 3);
                g = HueToRgb(p, q, hsl.H);
                b = HueToRgb(p, q, hsl.H - 1.0 / 3);
            }
            return Color.FromArgb((int)Math.Round(r * 255), (int)Math.Round(g * 255), (int)Math.Round(b * 255));
        }

        /// <summary>
        /// Scales a colour's lightness by a factor (below 1 darker, above 1 lighter), keeping
        /// its alpha.
        /// </summary>
        public static Color ModifyBrightness(Color color, float brightness)
        {
            HSL hsl = RGB_to_HSL(color);
            hsl.L *= brightness;
            return Color.FromArgb(color.A, HSL_to_RGB(hsl));
        }

        private static double HueToRgb(double p, double q, double t)
        {
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            if (t < 1.0 / 6) return p + (q - p) * 6 * t;
            if (t < 1.0 / 2) return q;
            if (t < 2.0 / 3) return p + (q - p) * (2.0 / 3 - t) * 6;
            return p;
        }
    }
}
