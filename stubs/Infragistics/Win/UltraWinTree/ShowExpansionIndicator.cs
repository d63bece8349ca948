// Stand-in for the missing rest of the control library: when the expansion indicator is shown (ShowExpansionIndicator).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>When the expansion indicator is shown.</summary>
	public enum ShowExpansionIndicator { Default, Always, Never, CheckOnExpand, CheckOnDisplay }
}
