// Stand-in for the missing rest of the control library: a cache of pens used while drawing.
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>A cache of pens used while drawing.</summary>
	public class DrawCache
	{
		/// <summary>Kinds of pens.</summary>
		public enum PenType
		{
			/// <summary>A solid pen of the given color.</summary>
			Solid,
			/// <summary>A border pen.</summary>
			BorderPen,
			/// <summary>The control text color.</summary>
			ControlText,
			/// <summary>The control dark color.</summary>
			ControlDark,
			/// <summary>The control dark dark color.</summary>
			ControlDarkDark,
			/// <summary>A dotted pen.</summary>
			Dotted,
		}

		private static readonly Dictionary<long, Pen> pens = new Dictionary<long, Pen>();

		/// <summary>A cached pen; do not dispose it.</summary>
		public static Pen GetPen(PenType penType, Color color)
		{
			if (penType == PenType.ControlText) color = color.IsEmpty ? SystemColors.ControlText : color;
			else if (penType == PenType.ControlDark) color = color.IsEmpty ? SystemColors.ControlDark : color;
			else if (penType == PenType.ControlDarkDark) color = color.IsEmpty ? SystemColors.ControlDarkDark : color;
			if (color.IsEmpty) color = SystemColors.ControlText;
			long key = ((long)penType << 32) | (uint)color.ToArgb();
			lock (pens)
			{
				Pen pen;
				if (!pens.TryGetValue(key, out pen))
				{
					pen = new Pen(color);
					if (penType == PenType.Dotted)
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					pens[key] = pen;
				}
				return pen;
			}
		}
	}
}
