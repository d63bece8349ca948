// Stand-in for the missing rest of the control library: the client area element of a desktop alert window.
namespace Infragistics.Win.Misc
{
	/// <summary>The client area of a desktop alert window (image, text and footer).</summary>
	public class WindowClientAreaUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public WindowClientAreaUIElement(UIElement parent) : base(parent) { }
	}
}
