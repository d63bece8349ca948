// Stand-in for the missing rest of the control library: grid enumeration MergedCellStyle (when equal neighbouring cells merge).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>when equal neighbouring cells merge</summary>
	public enum MergedCellStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Never.</summary>
		Never,
		/// <summary>OnlyWhenSorted.</summary>
		OnlyWhenSorted,
		/// <summary>Always.</summary>
		Always,
	}
}
