// Stand-in for the missing rest of the control library: the view style of the explorer bar.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>the view style of the explorer bar.</summary>
	public enum UltraExplorerBarViewStyle { Default, Office2000, Office2003, Office2007, XP, XPExplorerBar, VisualStudio2005, ListView, Outlook }
}
