// Stand-in for the missing rest of the control library: grid enumeration FilterUIType (how the user filters rows).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>how the user filters rows</summary>
	public enum FilterUIType
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>HeaderIcons.</summary>
		HeaderIcons,
		/// <summary>FilterRow.</summary>
		FilterRow,
	}
}
