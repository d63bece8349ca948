// Stand-in for the missing rest of the control library: grid enumeration CellClickAction (what a click on a cell does).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>what a click on a cell does</summary>
	public enum CellClickAction
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Edit.</summary>
		Edit,
		/// <summary>EditAndSelectText.</summary>
		EditAndSelectText,
		/// <summary>RowSelect.</summary>
		RowSelect,
		/// <summary>CellSelect.</summary>
		CellSelect,
	}
}
