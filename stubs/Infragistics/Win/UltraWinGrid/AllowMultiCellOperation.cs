// Stand-in for the missing rest of the control library: grid enumeration AllowMultiCellOperation (clipboard operations on several cells).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>clipboard operations on several cells</summary>
	public enum AllowMultiCellOperation
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>Copy.</summary>
		Copy,
		/// <summary>CopyWithHeaders.</summary>
		CopyWithHeaders,
		/// <summary>Cut.</summary>
		Cut,
		/// <summary>Delete.</summary>
		Delete,
		/// <summary>Paste.</summary>
		Paste,
		/// <summary>Undo.</summary>
		Undo,
		/// <summary>Redo.</summary>
		Redo,
		/// <summary>All.</summary>
		All,
	}
}
