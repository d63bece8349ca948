// Stand-in for the missing rest of the control library: the kinds of height of a report element.
namespace Infragistics.Documents.Report
{
	/// <summary>The kind of a height.</summary>
	internal enum HeightType
	{
		/// <summary>From the content.</summary>
		Auto,
		/// <summary>A fixed number of points.</summary>
		Fixed,
		/// <summary>A percentage of the space left.</summary>
		Relative,
		/// <summary>All the space left.</summary>
		Max,
	}
}
