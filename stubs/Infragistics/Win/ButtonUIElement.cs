// Stand-in for the missing rest of the control library: an element that acts as a push button.
namespace Infragistics.Win
{
	/// <summary>An element that acts as a push button.</summary>
	public class ButtonUIElement : ButtonUIElementBase
	{
		/// <summary>Creates the button.</summary>
		public ButtonUIElement(UIElement parent) : base(parent)
		{
		}
	}
}
