// Stand-in for the missing rest of the control library: grid enumeration BandOrigin (the part of a row that a band's origin is measured from).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>the part of a row that a band's origin is measured from</summary>
	public enum BandOrigin
	{
		/// <summary>PreRowArea.</summary>
		PreRowArea,
		/// <summary>RowSelector.</summary>
		RowSelector,
		/// <summary>RowCellArea.</summary>
		RowCellArea,
	}
}
