// Stand-in for the missing rest of the control library: a text of a report.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>A text: formatted characters laid out in lines that wrap and flow over pages.</summary>
	public interface IText
	{
		/// <summary>Adds the characters in the text's style ("\r", "\n" and "\r\n" break the line).</summary>
		void AddContent( string text );
		/// <summary>Adds the characters in the style.</summary>
		void AddContent( string text, Style style );
	}
}
