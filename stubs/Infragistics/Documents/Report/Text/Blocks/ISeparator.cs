// Stand-in for the missing rest of the control library: a separator of report text seen by its kind.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A separator's own kind.</summary>
	internal interface ISeparator
	{
		/// <summary>Blank, tab or line end.</summary>
		SeparatorType Type { get; }
	}
}
