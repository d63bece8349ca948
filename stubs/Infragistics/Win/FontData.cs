// Stand-in for the missing rest of the control library: the font settings of an appearance.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>The font settings of an appearance; unset values defer to the font underneath.</summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FontData
	{
		private string name;
		private float sizeInPoints;
		private DefaultableBoolean bold;
		private DefaultableBoolean italic;
		private DefaultableBoolean underline;
		private DefaultableBoolean strikeout;

		/// <summary>Raised when a value changes.</summary>
		[field: NonSerialized]
		public event EventHandler Changed;

		/// <summary>Creates empty font settings.</summary>
		public FontData()
		{
		}

		/// <summary>The font name (empty when none is set).</summary>
		[DefaultValue(null)]
		public string Name { get { return this.name ?? string.Empty; } set { this.name = value; this.OnChanged(); } }

		/// <summary>The size in points, or 0.</summary>
		[DefaultValue(0f)]
		public float SizeInPoints { get { return this.sizeInPoints; } set { this.sizeInPoints = value; this.OnChanged(); } }

		/// <summary>Bold.</summary>
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean Bold { get { return this.bold; } set { this.bold = value; this.OnChanged(); } }

		/// <summary>Italic.</summary>
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean Italic { get { return this.italic; } set { this.italic = value; this.OnChanged(); } }

		/// <summary>Underline.</summary>
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean Underline { get { return this.underline; } set { this.underline = value; this.OnChanged(); } }

		/// <summary>Strikeout.</summary>
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean Strikeout { get { return this.strikeout; } set { this.strikeout = value; this.OnChanged(); } }

		/// <summary>Bold as text.</summary>
		[Browsable(false)]
		public string BoldAsString { get { return this.bold.ToString(); } set { this.Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value); } }

		/// <summary>Italic as text.</summary>
		[Browsable(false)]
		public string ItalicAsString { get { return this.italic.ToString(); } set { this.Italic = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value); } }

		/// <summary>Underline as text.</summary>
		[Browsable(false)]
		public string UnderlineAsString { get { return this.underline.ToString(); } set { this.Underline = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value); } }

		/// <summary>Strikeout as text.</summary>
		[Browsable(false)]
		public string StrikeoutAsString { get { return this.strikeout.ToString(); } set { this.Strikeout = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value); } }

		/// <summary>True if nothing is set.</summary>
		[Browsable(false)]
		public bool IsEmpty
		{
			get
			{
				return this.name == null && this.sizeInPoints == 0 && this.bold == DefaultableBoolean.Default && this.italic == DefaultableBoolean.Default
					&& this.underline == DefaultableBoolean.Default && this.strikeout == DefaultableBoolean.Default;
			}
		}

		/// <summary>True if something is set.</summary>
		public bool ShouldSerialize() { return !this.IsEmpty; }

		/// <summary>Clears every value.</summary>
		public void Reset()
		{
			this.name = null;
			this.sizeInPoints = 0;
			this.bold = this.italic = this.underline = this.strikeout = DefaultableBoolean.Default;
			this.OnChanged();
		}

		/// <summary>The flags of the values that are set.</summary>
		internal AppearancePropFlags SetFlags
		{
			get
			{
				AppearancePropFlags flags = AppearancePropFlags.None;
				if (this.name != null) flags |= AppearancePropFlags.FontDataName;
				if (this.sizeInPoints != 0) flags |= AppearancePropFlags.FontDataSizeInPoints;
				if (this.bold != DefaultableBoolean.Default) flags |= AppearancePropFlags.FontDataBold;
				if (this.italic != DefaultableBoolean.Default) flags |= AppearancePropFlags.FontDataItalic;
				if (this.underline != DefaultableBoolean.Default) flags |= AppearancePropFlags.FontDataUnderline;
				if (this.strikeout != DefaultableBoolean.Default) flags |= AppearancePropFlags.FontDataStrikeout;
				return flags;
			}
		}

		/// <summary>Copies the requested values that are set here and not yet set in the target.</summary>
		internal void MergeInto(FontData target, AppearancePropFlags requested)
		{
			if ((requested & AppearancePropFlags.FontDataName) != 0 && this.name != null && target.name == null) target.name = this.name;
			if ((requested & AppearancePropFlags.FontDataSizeInPoints) != 0 && this.sizeInPoints != 0 && target.sizeInPoints == 0) target.sizeInPoints = this.sizeInPoints;
			if ((requested & AppearancePropFlags.FontDataBold) != 0 && this.bold != DefaultableBoolean.Default && target.bold == DefaultableBoolean.Default) target.bold = this.bold;
			if ((requested & AppearancePropFlags.FontDataItalic) != 0 && this.italic != DefaultableBoolean.Default && target.italic == DefaultableBoolean.Default) target.italic = this.italic;
			if ((requested & AppearancePropFlags.FontDataUnderline) != 0 && this.underline != DefaultableBoolean.Default && target.underline == DefaultableBoolean.Default) target.underline = this.underline;
			if ((requested & AppearancePropFlags.FontDataStrikeout) != 0 && this.strikeout != DefaultableBoolean.Default && target.strikeout == DefaultableBoolean.Default) target.strikeout = this.strikeout;
		}

		/// <summary>Sets over these settings every value the source sets.</summary>
		public void Merge(FontData source)
		{
			if (source == null)
				return;
			if (source.name != null) this.name = source.name;
			if (source.sizeInPoints != 0) this.sizeInPoints = source.sizeInPoints;
			if (source.bold != DefaultableBoolean.Default) this.bold = source.bold;
			if (source.italic != DefaultableBoolean.Default) this.italic = source.italic;
			if (source.underline != DefaultableBoolean.Default) this.underline = source.underline;
			if (source.strikeout != DefaultableBoolean.Default) this.strikeout = source.strikeout;
			this.OnChanged();
		}

		/// <summary>A copy of the settings.</summary>
		public FontData Clone()
		{
			FontData copy = (FontData)this.MemberwiseClone();
			copy.Changed = null;
			return copy;
		}

		/// <summary>Creates the font these settings give on top of a base font; the caller disposes it.</summary>
		public Font CreateFont(Font baseFont)
		{
			if (baseFont == null)
				baseFont = System.Windows.Forms.Control.DefaultFont;
			FontStyle style = baseFont.Style;
			style = Apply(style, FontStyle.Bold, this.bold);
			style = Apply(style, FontStyle.Italic, this.italic);
			style = Apply(style, FontStyle.Underline, this.underline);
			style = Apply(style, FontStyle.Strikeout, this.strikeout);
			string family = string.IsNullOrEmpty(this.name) ? baseFont.FontFamily.Name : this.name;
			float size = this.sizeInPoints > 0 ? this.sizeInPoints : baseFont.SizeInPoints;
			try
			{
				return new Font(family, size, style, GraphicsUnit.Point);
			}
			catch (ArgumentException)
			{
				return new Font(baseFont, style);
			}
		}

		/// <summary>Creates the font these settings give on top of a base font, its size scaled; the caller disposes it.</summary>
		public Font CreateFont(Font baseFont, float scalingFactor)
		{
			Font font = this.CreateFont(baseFont);
			if (scalingFactor <= 0 || scalingFactor == 1f)
				return font;
			Font scaled = new Font(font.FontFamily, font.SizeInPoints * scalingFactor, font.Style, GraphicsUnit.Point);
			font.Dispose();
			return scaled;
		}

		private static FontStyle Apply(FontStyle style, FontStyle flag, DefaultableBoolean value)
		{
			if (value == DefaultableBoolean.True) return style | flag;
			if (value == DefaultableBoolean.False) return style & ~flag;
			return style;
		}


		private void OnChanged()
		{
			EventHandler handler = this.Changed;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>The settings as text.</summary>
		public override string ToString()
		{
			return (this.name ?? "") + (this.sizeInPoints != 0 ? " " + this.sizeInPoints + "pt" : "");
		}
	}
}
