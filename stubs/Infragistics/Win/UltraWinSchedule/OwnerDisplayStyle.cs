// Stand-in for the missing rest of the control library: whether a view shows the owners' activities together or each owner apart.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Whether a view shows the owners' activities together or each owner apart.</summary>
	public enum OwnerDisplayStyle
	{
		/// <summary>The activities of all owners are shown together.</summary>
		Merged,
		/// <summary>Each owner is shown in an area of its own.</summary>
		Separate,
	}
}
