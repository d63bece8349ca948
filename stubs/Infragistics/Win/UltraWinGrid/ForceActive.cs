// Stand-in for the missing rest of the control library: grid enumeration ForceActive (which item is forced active).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>which item is forced active</summary>
	public enum ForceActive
	{
		/// <summary>Never.</summary>
		Never,
		/// <summary>Cell.</summary>
		Cell,
		/// <summary>CellAlways.</summary>
		CellAlways,
		/// <summary>RowAlways.</summary>
		RowAlways,
	}
}
