// Stand-in for the missing rest of the control library: an index level.
namespace Infragistics.Documents.Report.Index
{
	/// <summary>A level of the index.</summary>
	public class IndexLevel
	{
	}
}
