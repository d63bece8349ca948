// Stand-in for the missing rest of the control library: grid enumeration RowPropertyCategories (groups of row properties kept when a layout is copied).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>groups of row properties kept when a layout is copied</summary>
	[System.Flags]
	public enum RowPropertyCategories
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>Appearance.</summary>
		Appearance = 1,
		/// <summary>Hidden.</summary>
		Hidden = 2,
		/// <summary>Height.</summary>
		Height = 4,
		/// <summary>Expanded.</summary>
		Expanded = 8,
		/// <summary>Description.</summary>
		Description = 16,
		/// <summary>All of them.</summary>
		All = 31,
	}
}
