// Stand-in for the missing rest of the control library: whether a combo editor takes typed text.
namespace Infragistics.Win
{
	/// <summary>Whether a combo editor takes typed text.</summary>
	public enum DropDownStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>DropDown.</summary>
		DropDown,
		/// <summary>DropDownList.</summary>
		DropDownList,
	}
}
