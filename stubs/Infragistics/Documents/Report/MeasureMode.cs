// Stand-in for the missing rest of the control library: how an element is measured.
namespace Infragistics.Documents.Report
{
	/// <summary>How an element is measured.</summary>
	internal enum MeasureMode
	{
		/// <summary>Placed only if it fits.</summary>
		Normal,
		/// <summary>Placed while space remains.</summary>
		Flush,
		/// <summary>Placed whatever the space.</summary>
		MasterFlush,
	}
}
