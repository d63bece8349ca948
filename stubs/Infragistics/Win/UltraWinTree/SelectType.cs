// Stand-in for the missing rest of the control library: how many nodes may be selected (SelectType).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>How many nodes may be selected.</summary>
	public enum SelectType { Default, None, Single, SingleAutoDrag, Extended, ExtendedAutoDrag }
}
