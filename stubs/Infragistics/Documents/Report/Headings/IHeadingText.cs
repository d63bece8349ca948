// Stand-in for the missing rest of the control library: the text of a heading.
namespace Infragistics.Documents.Report.Headings
{
	/// <summary>Content that is a heading: its title and where it was placed.</summary>
	internal interface IHeadingText
	{
		/// <summary>The heading's title.</summary>
		string GetTitle();
		/// <summary>Where the heading was placed.</summary>
		Projection.Destination GetDestination();
	}
}
