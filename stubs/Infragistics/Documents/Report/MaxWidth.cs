// Stand-in for the missing rest of the control library: the width of a report element that takes all the space.
namespace Infragistics.Documents.Report
{
	/// <summary>A width taking all the space.</summary>
	internal class MaxWidth : Width
	{
		/// <summary>The one instance.</summary>
		public static readonly MaxWidth Instance = new MaxWidth();

		/// <summary>Max.</summary>
		public override WidthType Type { get { return WidthType.Max; } }
	}
}
