// Stand-in for the missing rest of the control library: the content-sized height of a report element.
namespace Infragistics.Documents.Report
{
	/// <summary>A height taken from the content.</summary>
	internal class AutoHeight : Height
	{
		/// <summary>The one instance.</summary>
		public static readonly AutoHeight Instance = new AutoHeight();

		/// <summary>Auto.</summary>
		public override HeightType Type { get { return HeightType.Auto; } }
	}
}
