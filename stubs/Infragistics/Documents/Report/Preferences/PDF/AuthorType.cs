// Stand-in for the missing rest of the control library: which report field is the PDF author.
namespace Infragistics.Documents.Report.Preferences.PDF
{
	/// <summary>Which document information field is written as the PDF author.</summary>
	public enum AuthorType
	{
		/// <summary>The author.</summary>
		Author,
		/// <summary>The company.</summary>
		Company,
		/// <summary>The manager.</summary>
		Manager,
	}
}
