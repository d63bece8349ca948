// Stand-in for the missing rest of the control library: the settings applied to report text at once.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>Settings applied to a text at once: those that are set replace the text's own.</summary>
	internal class TextPattern
	{
		/// <summary>Style, or null.</summary>
		public Style Style { get; set; }
		/// <summary>Alignment, or null.</summary>
		public TextAlignment Alignment { get; set; }
		/// <summary>Indents, or null.</summary>
		public Indents Indents { get; set; }
		/// <summary>Borders, or null.</summary>
		public Borders Borders { get; set; }
		/// <summary>Background, or null.</summary>
		public Background Background { get; set; }

		/// <summary>Applies the settings to the text.</summary>
		public void Apply( Text text )
		{
			if ( this.Style != null )
				text.Style = this.Style;
			if ( this.Alignment != null )
				text.Alignment = this.Alignment;
			if ( this.Indents != null )
				text.Indents = this.Indents;
			if ( this.Borders != null )
				text.Borders = this.Borders;
			if ( this.Background != null )
				text.Background = this.Background;
		}
	}
}
