// Stand-in for the missing rest of the control library: the pin button element of a desktop alert window.
namespace Infragistics.Win.Misc
{
	/// <summary>The pin button of a desktop alert window.</summary>
	public class PinButtonUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public PinButtonUIElement(UIElement parent) : base(parent) { }
	}
}
