// Stand-in for the missing rest of the control library: the laid-out pages of a report.
namespace Infragistics.Documents.Report.Projection
{
	/// <summary>The laid-out pages of a report.</summary>
	public interface IProjectionPageCollection
	{
		/// <summary>Number of pages.</summary>
		int Count { get; }
		/// <summary>The page at the index.</summary>
		ProjectionPage this[int index] { get; }
	}
}
