// Stand-in for the missing rest of the control library: a report service that receives progress calls while a report is generated.
namespace Infragistics.Documents.Report
{
	/// <summary>A report service that receives progress calls while a report is generated; the engine calls none of its members.</summary>
	public interface ICallback
	{
		/// <summary>The value of the merge code of the name, or null for none.</summary>
		string OnMergeCode( string name );
	}
}
