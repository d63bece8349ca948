// Stand-in for the missing rest of the control library: the kinds of width of a report element.
namespace Infragistics.Documents.Report
{
	/// <summary>The kind of a width.</summary>
	internal enum WidthType
	{
		/// <summary>From the content.</summary>
		Auto,
		/// <summary>A fixed number of points.</summary>
		Fixed,
		/// <summary>A percentage of the space.</summary>
		Relative,
		/// <summary>All the space.</summary>
		Max,
	}
}
