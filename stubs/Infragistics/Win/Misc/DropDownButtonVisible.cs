// Stand-in for the missing rest of the control library: when a location's drop-down button is shown.
namespace Infragistics.Win.Misc
{
	/// <summary>When a location's drop-down button is shown.</summary>
	public enum DropDownButtonVisible
	{
		/// <summary>The default (when the location has children).</summary>
		Default,
		/// <summary>Always shown.</summary>
		Always,
		/// <summary>Never shown.</summary>
		Never,
	}
}
