// Stand-in for the missing rest of the control library: grid enumeration EmptyRowStyle (look of the empty rows below the data).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>look of the empty rows below the data</summary>
	public enum EmptyRowStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>AlignWithDataRows.</summary>
		AlignWithDataRows,
		/// <summary>ExtendFirstCell.</summary>
		ExtendFirstCell,
		/// <summary>HideRowSelector.</summary>
		HideRowSelector,
		/// <summary>PrefixWithEmptyCell.</summary>
		PrefixWithEmptyCell,
		/// <summary>FillRemainingSpace.</summary>
		FillRemainingSpace,
	}
}
