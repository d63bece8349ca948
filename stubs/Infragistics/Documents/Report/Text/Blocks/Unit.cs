// Stand-in for the missing rest of the control library: a laid-out piece of report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A laid-out piece of a text: its size, base line (Ascent), the extra width justifying gives it, style and link.</summary>
	internal abstract class Unit
	{
		/// <summary>Creates the piece.</summary>
		protected Unit( Style style, Hyperlink hyperlink )
		{
			this.Style = style;
			this.Hyperlink = hyperlink;
		}

		/// <summary>The kind.</summary>
		public abstract UnitType Type { get; }
		/// <summary>The style, or null.</summary>
		public Style Style { get; private set; }
		/// <summary>The link, or null.</summary>
		public Hyperlink Hyperlink { get; private set; }
		/// <summary>Width.</summary>
		public float Width { get; set; }
		/// <summary>Height.</summary>
		public float Height { get; set; }
		/// <summary>Height above the base line.</summary>
		public float Ascent { get; set; }
		/// <summary>Width added by justifying.</summary>
		public float ExtraWidth { get; set; }

		/// <summary>Forgets what the last layout gave the piece.</summary>
		public virtual void Reset()
		{
			this.ExtraWidth = 0f;
		}
	}
}
