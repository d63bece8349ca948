// Stand-in for the missing rest of the control library: the part of a button an appearance is resolved for.
namespace Infragistics.Win
{
	/// <summary>The part of a button an appearance is resolved for.</summary>
	public enum UIElementButtonType
	{
		/// <summary>A whole button.</summary>
		Button,
		/// <summary>The main part of a split button.</summary>
		SplitButtonMain,
		/// <summary>The drop-down part of a split button.</summary>
		SplitButtonDropDown,
	}
}
