// Stand-in for the missing rest of the control library: grid enumeration PropertyCategories (groups of layout properties copied or saved together).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>groups of layout properties copied or saved together</summary>
	[System.Flags]
	public enum PropertyCategories
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>Bands.</summary>
		Bands = 1,
		/// <summary>ColScrollRegions.</summary>
		ColScrollRegions = 2,
		/// <summary>RowScrollRegions.</summary>
		RowScrollRegions = 4,
		/// <summary>Appearance.</summary>
		Appearance = 8,
		/// <summary>AppearanceCollection.</summary>
		AppearanceCollection = 16,
		/// <summary>General.</summary>
		General = 32,
		/// <summary>Misc.</summary>
		Misc = 64,
		/// <summary>Override.</summary>
		Override = 128,
		/// <summary>ValueLists.</summary>
		ValueLists = 256,
		/// <summary>All of them.</summary>
		All = 511,
	}
}
