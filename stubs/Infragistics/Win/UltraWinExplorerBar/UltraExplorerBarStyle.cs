// Stand-in for the missing rest of the control library: the style of the explorer bar.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>the style of the explorer bar.</summary>
	public enum UltraExplorerBarStyle { Default, ExplorerBar, Listbar, Toolbox, OutlookNavigationPane, VisualStudio2005Toolbox, Office2010 }
}
