// Stand-in for the missing rest of the control library: the encryption cipher of a PDF document.
namespace Infragistics.Documents.PDF
{
	/// <summary>The cipher used when a document is encrypted.</summary>
	public enum CipherType
	{
		/// <summary>The engine's default.</summary>
		Default,
		/// <summary>AES.</summary>
		AES,
	}
}
