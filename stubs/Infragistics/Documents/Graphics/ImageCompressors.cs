// Stand-in for the missing rest of the control library: how image data is compressed.
namespace Infragistics.Documents.Graphics
{
	/// <summary>How an image's data is compressed in the output.</summary>
	public enum ImageCompressors
	{
		/// <summary>Chosen by the engine.</summary>
		Default,
		/// <summary>Lossless deflate.</summary>
		Flate,
		/// <summary>JPEG.</summary>
		JPEG,
	}
}
