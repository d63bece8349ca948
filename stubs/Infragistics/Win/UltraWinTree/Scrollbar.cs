// Stand-in for the missing rest of the control library: the scrollbars of the tree (Scrollbar).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The scrollbars of the tree.</summary>
	public enum Scrollbar { Default, Show, ShowIfNeeded, Hide, ShowVertical, ShowVerticalIfNeeded }
}
