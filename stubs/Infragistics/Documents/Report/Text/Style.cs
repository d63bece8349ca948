// Stand-in for the missing rest of the control library: a text style of a report.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>A text style: font and brush.</summary>
	public class Style
	{
		/// <summary>Creates the style.</summary>
		public Style( Infragistics.Documents.Graphics.Font font, Infragistics.Documents.Graphics.Brush brush )
		{
			this.Font = font;
			this.Brush = brush;
		}

		/// <summary>The font.</summary>
		public Infragistics.Documents.Graphics.Font Font { get; set; }
		/// <summary>The brush.</summary>
		public Infragistics.Documents.Graphics.Brush Brush { get; set; }
	}
}
