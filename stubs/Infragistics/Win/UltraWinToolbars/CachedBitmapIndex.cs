// Stand-in for the missing rest of the control library: the images the toolbars manager keeps at hand.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The images the toolbars manager keeps at hand.</summary>
	internal enum CachedBitmapIndex
	{
		/// <summary>The image of a form without an icon.</summary>
		DefaultForm,
	}
}
