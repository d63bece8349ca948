// Stand-in for the missing rest of the control library: the look of the dock windows.
namespace Infragistics.Win.UltraWinDock
{
	/// <summary>the look of the dock windows.</summary>
	public enum WindowStyle { Default, Windows, VisualStudio2005, Office2003, RoundedCompact, VisualStudio2008, Office2007 }
}
