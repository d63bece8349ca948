// Stand-in for the missing rest of the control library: the laid-out pages of a report.
namespace Infragistics.Documents.Report.Projection
{
	/// <summary>A report laid out on pages.</summary>
	internal class Projection
	{
		private ProjectionPageCollection pages = new ProjectionPageCollection();

		/// <summary>The pages.</summary>
		public ProjectionPageCollection Pages { get { return this.pages; } }
	}
}
