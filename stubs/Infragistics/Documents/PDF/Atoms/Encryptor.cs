// Stand-in for the missing rest of the control library: the object encryptor of a PDF file.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>Encrypts object data; not used, since documents are not encrypted.</summary>
	internal class Encryptor
	{
		/// <summary>Selects the key of the object.</summary>
		public void UpdateKey( int objectId )
		{
		}
	}
}
