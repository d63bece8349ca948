// Stand-in for the missing rest of the control library: the tree properties an application style may set.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The tree properties an application style may set.</summary>
	public enum UltraTreeApplicationStylingCustomProperty { ExpansionIndicatorColor, NodeConnectorColor, ExpansionIndicatorImageCollapsed, ExpansionIndicatorImageExpanded, ExpansionIndicatorImageCollapsedHotTracked, ExpansionIndicatorImageExpandedHotTracked, ExpansionIndicatorPadding, ExpansionIndicatorSize, HideExpansionIndicators }
}
