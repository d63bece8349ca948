// Stand-in for the missing rest of the control library: the handler of the ActiveItemChanged event.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>Handles ActiveItemChanged.</summary>
	public delegate void ActiveItemChangedEventHandler(object sender, ItemEventArgs e);
}
