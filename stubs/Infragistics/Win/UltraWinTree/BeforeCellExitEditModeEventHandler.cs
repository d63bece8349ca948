// Stand-in for the missing rest of the control library: handles BeforeCellExitEditMode (BeforeCellExitEditModeEventHandler).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Handles BeforeCellExitEditMode.</summary>
	public delegate void BeforeCellExitEditModeEventHandler(object sender, BeforeCellExitEditModeEventArgs e);
}
