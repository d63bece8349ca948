// Stand-in for the missing rest of the control library: the application-style roles of the navigation bar's elements.
namespace Infragistics.Win.Misc
{
	/// <summary>The application-style roles of the parts of a navigation bar.</summary>
	public enum UltraNavigationBarApplicationStylingRole
	{
		/// <summary>The bar's control area.</summary>
		NavigationBarControlArea,
		/// <summary>The area holding the location buttons.</summary>
		NavigationBarLocationsArea,
		/// <summary>The area holding the action buttons.</summary>
		NavigationBarActionButtonsArea,
		/// <summary>The area holding the previous-locations drop-down button.</summary>
		NavigationBarPreviousLocationsArea,
	}
}
