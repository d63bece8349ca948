// Stand-in for the missing rest of the control library: the kinds of laid-out pieces of report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>The kind of a laid-out piece of a text.</summary>
	internal enum UnitType
	{
		/// <summary>A word in one style.</summary>
		Word,
		/// <summary>A word in several styles.</summary>
		MixedWord,
		/// <summary>A blank, tab or line end.</summary>
		Separator,
		/// <summary>A leader filling the line.</summary>
		Leader,
		/// <summary>A picture in the line.</summary>
		Image,
		/// <summary>A named place.</summary>
		Target,
		/// <summary>A picture or letter beside the lines.</summary>
		Frame,
	}
}
