// Stand-in for the missing rest of the control library: the names of the navigation bar's built-in images.
namespace Infragistics.Win.Misc.UltraWinNavigationBar
{
	/// <summary>
	/// The navigation bar's built-in images; each value is the image's slot in the image manager's cache
	/// (contiguous from zero), and the member name is the name of its bitmap resource.
	/// </summary>
	internal enum ImageName
	{
		/// <summary>No image.</summary>
		Undefined = -1,
		/// <summary>The chevron shown when locations are scrolled out to the left.</summary>
		ChevronLeft = 0,
		/// <summary>The downward drop-down arrow.</summary>
		DropDownButtonDown,
		/// <summary>The rightward drop-down arrow.</summary>
		DropDownButtonRight,
		/// <summary>The previous-locations drop-down arrow.</summary>
		PreviousLocationsDropDown,
		/// <summary>The previous-locations drop-down arrow in edit mode.</summary>
		PreviousLocationsDropDownEditMode,
		/// <summary>The folder image.</summary>
		Folder,
	}
}
