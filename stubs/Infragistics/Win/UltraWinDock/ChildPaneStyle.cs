// Stand-in for the missing rest of the control library: how the child panes of a group are arranged.
namespace Infragistics.Win.UltraWinDock
{
	/// <summary>how the child panes of a group are arranged.</summary>
	public enum ChildPaneStyle { Default, VerticalSplit, HorizontalSplit, TabGroup, SlidingGroup }
}
