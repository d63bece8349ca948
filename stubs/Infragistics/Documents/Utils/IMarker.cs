// Stand-in for the missing rest of the control library: a place in a file buffer where a record was written.
namespace Infragistics.Documents.Utils
{
	/// <summary>A place in a file buffer where a record was written; read it back with FileBuffer.GetReader.</summary>
	internal interface IMarker
	{
		/// <summary>The buffer holding the record.</summary>
		FileBuffer FileBuffer { get; }
	}
}
