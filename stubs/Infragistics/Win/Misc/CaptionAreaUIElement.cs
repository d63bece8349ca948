// Stand-in for the missing rest of the control library: the caption area of a Windows Live Messenger style desktop alert window.
namespace Infragistics.Win.Misc
{
	/// <summary>The caption area of a Windows Live Messenger style desktop alert window.</summary>
	public class CaptionAreaUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public CaptionAreaUIElement(UIElement parent) : base(parent) { }
	}
}
