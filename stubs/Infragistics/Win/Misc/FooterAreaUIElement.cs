// Stand-in for the missing rest of the control library: the footer area element of a desktop alert window.
namespace Infragistics.Win.Misc
{
	/// <summary>The footer area of a desktop alert window.</summary>
	public class FooterAreaUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public FooterAreaUIElement(UIElement parent) : base(parent) { }
	}
}
