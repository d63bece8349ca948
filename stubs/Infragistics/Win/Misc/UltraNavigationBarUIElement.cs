// Stand-in for the missing rest of the control library: the main UI element of a navigation bar.
namespace Infragistics.Win.Misc
{
	/// <summary>The main UI element of a navigation bar; it fills the control and holds the bar's area elements.</summary>
	public class UltraNavigationBarUIElement : ControlUIElementBase
	{
		/// <summary>Creates the main element of a navigation bar.</summary>
		public UltraNavigationBarUIElement(UltraNavigationBar navigationBar) : base(navigationBar) { }
	}
}
