// Stand-in for the missing rest of the control library: the user permissions of a PDF document.
namespace Infragistics.Documents.PDF
{
	/// <summary>What a reader may do with the document.</summary>
	public interface IPermissions
	{
		/// <summary>Add annotations and form fields.</summary>
		bool Add { get; set; }
		/// <summary>Copy content.</summary>
		bool Copy { get; set; }
		/// <summary>Modify.</summary>
		bool Modify { get; set; }
		/// <summary>Print.</summary>
		bool Print { get; set; }
	}
}
