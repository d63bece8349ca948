// Stand-in for the missing rest of the control library: grid enumeration HeaderClickAction (what a click on a column header does).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>what a click on a column header does</summary>
	public enum HeaderClickAction
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Select.</summary>
		Select,
		/// <summary>SortSingle.</summary>
		SortSingle,
		/// <summary>SortMulti.</summary>
		SortMulti,
		/// <summary>ExternalSortSingle.</summary>
		ExternalSortSingle,
		/// <summary>ExternalSortMulti.</summary>
		ExternalSortMulti,
	}
}
