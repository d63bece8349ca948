// Stand-in for the missing rest of the control library: the characters a leader or tab is filled with.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>What fills a leader or tab.</summary>
	public enum LeaderFormat
	{
		/// <summary>Blanks.</summary>
		Spaces,
		/// <summary>Dots.</summary>
		Dots,
		/// <summary>Dashes.</summary>
		Dashes,
		/// <summary>An underline.</summary>
		Lines,
	}
}
