// Stand-in for the missing rest of the control library: the content-sized width of a report element.
namespace Infragistics.Documents.Report
{
	/// <summary>A width taken from the content.</summary>
	internal class AutoWidth : Width
	{
		/// <summary>The one instance.</summary>
		public static readonly AutoWidth Instance = new AutoWidth();

		/// <summary>Auto.</summary>
		public override WidthType Type { get { return WidthType.Auto; } }
	}
}
