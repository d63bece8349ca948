// Stand-in for the missing rest of the control library: output settings of a document image.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// Output settings of an image.
	/// </summary>
	public class ImagePreferences
	{
		/// <summary>How the image data is compressed.</summary>
		public ImageCompressors Compressor { get; set; }
	}
}
