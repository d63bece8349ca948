// Stand-in for the missing rest of the control library: a temporary file buffer that publishing may use for large content.
namespace Infragistics.Documents.Utils
{
	/// <summary>
	/// A temporary file buffer that documents may use to keep large content out of memory; content here stays in memory.
	/// </summary>
	public class FileBuffer
	{
		/// <summary>Creates a buffer.</summary>
		public FileBuffer()
		{
		}
	}
}
