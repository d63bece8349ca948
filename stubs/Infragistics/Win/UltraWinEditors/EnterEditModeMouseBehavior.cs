// Stand-in for the missing rest of the control library: what a click does when it puts a control container editor into edit mode.
namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>What a click does when it puts a control container editor into edit mode.</summary>
	public enum EnterEditModeMouseBehavior
	{
		/// <summary>The click only enters edit mode.</summary>
		EnterEditMode,

		/// <summary>The click enters edit mode and is passed on to the editing control.</summary>
		EnterEditModeAndClick
	}
}
