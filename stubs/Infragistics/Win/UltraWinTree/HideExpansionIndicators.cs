// Stand-in for the missing rest of the control library: when expansion indicators are hidden (HideExpansionIndicators).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>When expansion indicators are hidden.</summary>
	public enum HideExpansionIndicators { Default, Never, Always, OnMouseLeave, OnLostFocus, OnLostFocusAndNotMouseOver }
}
