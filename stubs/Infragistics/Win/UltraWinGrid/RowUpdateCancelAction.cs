// Stand-in for the missing rest of the control library: grid enumeration RowUpdateCancelAction (what cancelling a row update does).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>what cancelling a row update does</summary>
	public enum RowUpdateCancelAction
	{
		/// <summary>CancelUpdate.</summary>
		CancelUpdate,
		/// <summary>RetainDataAndActivation.</summary>
		RetainDataAndActivation,
	}
}
