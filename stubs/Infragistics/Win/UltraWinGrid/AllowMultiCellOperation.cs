// Stand-in for the missing rest of the control library: grid enumeration AllowMultiCellOperation (clipboard operations on several cells).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>clipboard operations on several cells</summary>
	[System.Flags]
	public enum AllowMultiCellOperation
	{
		/// <summary>Default.</summary>
		Default = 0,
		/// <summary>None.</summary>
		None = 1,
		/// <summary>Copy.</summary>
		Copy = 2,
		/// <summary>CopyWithHeaders.</summary>
		CopyWithHeaders = 4,
		/// <summary>Cut.</summary>
		Cut = 8,
		/// <summary>Delete.</summary>
		Delete = 16,
		/// <summary>Paste.</summary>
		Paste = 32,
		/// <summary>Undo.</summary>
		Undo = 64,
		/// <summary>Redo.</summary>
		Redo = 128,
		/// <summary>All.</summary>
		All = Copy | CopyWithHeaders | Cut | Delete | Paste | Undo | Redo,
	}
}
