// Stand-in for the missing rest of the control library: display styles of the drop-down button.
namespace Infragistics.Win.Misc
{
	/// <summary>How <see cref="UltraDropDownButton"/> shows its drop-down part.</summary>
	public enum SplitButtonDisplayStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>A split button: a button part and a drop-down part.</summary>
		Button,
		/// <summary>Only a drop-down button.</summary>
		DropDownButtonOnly,
	}
}
