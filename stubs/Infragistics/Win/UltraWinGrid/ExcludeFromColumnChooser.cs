// Stand-in for the missing rest of the control library: grid enumeration ExcludeFromColumnChooser (whether a column is left out of the column chooser).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>whether a column is left out of the column chooser</summary>
	public enum ExcludeFromColumnChooser
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>True.</summary>
		True,
		/// <summary>False.</summary>
		False,
	}
}
