// Stand-in for the missing rest of the control library: the style of an element of formatted text (size and float), written as a style attribute.
using System;
using System.Globalization;
using System.Text;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>The style of an element of formatted text: its width, height and float, written as "width:..; height:..; float:..".</summary>
	public class StyleInfo
	{
		/// <summary>A width or height: automatic, a number of pixels or a percentage.</summary>
		public class DimensionInfo
		{
			/// <summary>The automatic size.</summary>
			public static readonly DimensionInfo Auto = new DimensionInfo(0, false) { IsAuto = true };

			/// <summary>Creates a size in pixels or percent.</summary>
			public DimensionInfo(int value, bool isPercent)
			{
				this.Value = value;
				this.IsPercent = isPercent;
			}

			/// <summary>Gets the number.</summary>
			public int Value { get; private set; }

			/// <summary>Gets whether the number is a percentage.</summary>
			public bool IsPercent { get; private set; }

			/// <summary>Gets whether the size is automatic.</summary>
			public bool IsAuto { get; private set; }

			/// <summary>Reads "auto", "120", "120px" or "50%".</summary>
			public static DimensionInfo Parse(string text)
			{
				string t = (text ?? string.Empty).Trim().ToLowerInvariant();
				if (t.Length == 0 || t == "auto")
					return Auto;
				bool percent = t.EndsWith("%");
				t = t.TrimEnd('%').Replace("px", string.Empty).Trim();
				return new DimensionInfo((int)decimal.Parse(t, CultureInfo.InvariantCulture), percent);
			}

			/// <summary>Returns "auto", the pixels, or the percentage.</summary>
			public override string ToString()
			{
				return this.IsAuto ? "auto" : this.Value.ToString(CultureInfo.InvariantCulture) + (this.IsPercent ? "%" : string.Empty);
			}
		}

		/// <summary>Gets or sets the width.</summary>
		public DimensionInfo Width { get; set; } = DimensionInfo.Auto;

		/// <summary>Gets or sets the height.</summary>
		public DimensionInfo Height { get; set; } = DimensionInfo.Auto;

		/// <summary>Gets or sets how the element floats.</summary>
		public FloatType FloatType { get; set; }

		/// <summary>Returns the style attribute text (only the settings that are not automatic).</summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			if (this.Width != null && !this.Width.IsAuto)
				sb.Append("width:").Append(this.Width).Append("; ");
			if (this.Height != null && !this.Height.IsAuto)
				sb.Append("height:").Append(this.Height).Append("; ");
			if (this.FloatType == FloatType.Left || this.FloatType == FloatType.Right)
				sb.Append("float:").Append(this.FloatType.ToString().ToLowerInvariant()).Append("; ");
			return sb.ToString().Trim();
		}
	}
}
