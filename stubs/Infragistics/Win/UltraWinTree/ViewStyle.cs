// Stand-in for the missing rest of the control library: the view style of the tree (ViewStyle).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The view style of the tree.</summary>
	public enum ViewStyle { Default, Standard, OutlookExpress, FreeForm, Grid, MultiBand }
}
