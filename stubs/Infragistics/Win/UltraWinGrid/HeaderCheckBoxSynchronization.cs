// Stand-in for the missing rest of the control library: grid enumeration HeaderCheckBoxSynchronization (which rows a header check box follows).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>which rows a header check box follows</summary>
	public enum HeaderCheckBoxSynchronization
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>Band.</summary>
		Band,
		/// <summary>RowsCollection.</summary>
		RowsCollection,
	}
}
