// Stand-in for the missing rest of the control library: a component that provides an image list for appearances.
namespace Infragistics.Win
{
	/// <summary>A component that provides the image list appearance images index into.</summary>
	public interface IImageListProvider
	{
		/// <summary>The image list, or null.</summary>
		System.Windows.Forms.ImageList ImageList { get; }
	}
}
