// Stand-in for the missing rest of the control library: the main element of the explorer bar.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The main element of the explorer bar; the bar draws its groups and items itself.</summary>
	public class UltraExplorerBarUIElement : ControlUIElementBase
	{
		/// <summary>Creates the main element of an explorer bar.</summary>
		public UltraExplorerBarUIElement(UltraExplorerBar bar) : base(bar) { }
	}
}
