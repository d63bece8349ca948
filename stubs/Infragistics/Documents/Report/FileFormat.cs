// Stand-in for the missing rest of the control library: the output formats of a report.
namespace Infragistics.Documents.Report
{
	/// <summary>The formats a report is published in.</summary>
	public enum FileFormat
	{
		/// <summary>Portable Document Format.</summary>
		PDF,
		/// <summary>XML Paper Specification.</summary>
		XPS,
		/// <summary>Plain text.</summary>
		PlainText,
	}
}
