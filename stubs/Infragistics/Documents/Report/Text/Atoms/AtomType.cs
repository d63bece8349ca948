// Stand-in for the missing rest of the control library: the kinds of content of report text.
namespace Infragistics.Documents.Report.Text.Atoms
{
	/// <summary>The kind of a piece of a text's content.</summary>
	internal enum AtomType
	{
		/// <summary>A character.</summary>
		Char,
		/// <summary>A picture.</summary>
		Image,
		/// <summary>The date and time of the layout.</summary>
		DateTime,
		/// <summary>A leader filling the line.</summary>
		Leader,
		/// <summary>A value asked of the report's callback.</summary>
		MergeCode,
		/// <summary>The page number.</summary>
		PageNumber,
		/// <summary>A named place links go to.</summary>
		Target,
	}
}
