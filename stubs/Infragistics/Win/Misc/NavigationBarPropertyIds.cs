// Stand-in for the missing rest of the control library: the ids of the navigation bar's properties, sent with change notifications.
namespace Infragistics.Win.Misc
{
	/// <summary>The ids of the navigation bar's properties, sent with change notifications.</summary>
	public enum NavigationBarPropertyIds
	{
		/// <summary>No property.</summary>
		Undefined,
		/// <summary>A button's appearance.</summary>
		Appearance,
		/// <summary>A button's hot-track appearance.</summary>
		HotTrackAppearance,
		/// <summary>A button's pressed appearance.</summary>
		PressedAppearance,
		/// <summary>The active location's appearance.</summary>
		ActiveAppearance,
		/// <summary>The selected location's appearance.</summary>
		SelectedAppearance,
		/// <summary>The locations drop-down list's appearance.</summary>
		LocationsDropDownListAppearance,
		/// <summary>The maximum width of a text button.</summary>
		MaximumTextButtonWidth,
		/// <summary>The maximum number of drop-down items.</summary>
		MaximumDropDownItems,
		/// <summary>How text buttons are shown.</summary>
		TextButtonDisplayStyle,
		/// <summary>When the drop-down button is shown.</summary>
		DropDownButtonVisible,
		/// <summary>The previous-locations drop-down button's appearance.</summary>
		DropDownButtonAppearance,
		/// <summary>The previous-locations drop-down button's hot-track appearance.</summary>
		DropDownButtonHotTrackAppearance,
		/// <summary>The previous-locations drop-down button's pressed appearance.</summary>
		DropDownButtonPressedAppearance,
		/// <summary>The previous-locations drop-down list's appearance.</summary>
		DropDownListAppearance,
		/// <summary>The previous-locations drop-down button's tooltip.</summary>
		DropDownButtonToolTipText,
		/// <summary>The maximum number of previous locations kept.</summary>
		MaximumItems,
	}
}
