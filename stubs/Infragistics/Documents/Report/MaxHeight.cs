// Stand-in for the missing rest of the control library: the height of a report element that takes all the space.
namespace Infragistics.Documents.Report
{
	/// <summary>A height taking all the space.</summary>
	internal class MaxHeight : Height
	{
		/// <summary>The one instance.</summary>
		public static readonly MaxHeight Instance = new MaxHeight();

		/// <summary>Max.</summary>
		public override HeightType Type { get { return HeightType.Max; } }
	}
}
