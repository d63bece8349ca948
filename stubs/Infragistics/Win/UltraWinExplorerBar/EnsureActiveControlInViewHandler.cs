// Stand-in for the missing rest of the control library: the call that scrolls the focused control of a group into view later.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>Scrolls the focused control of a container group into view (posted to the control's thread).</summary>
	internal delegate void EnsureActiveControlInViewHandler(bool fullyInView);
}
