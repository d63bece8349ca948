// Stand-in for the missing rest of the control library: handles the cancelable node events (BeforeExpand, BeforeCollapse, BeforeLabelEdit) (BeforeNodeChangedEventHandler).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Handles the cancelable node events (BeforeExpand, BeforeCollapse, BeforeLabelEdit).</summary>
	public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);
}
