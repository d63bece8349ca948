// Stand-in for the missing rest of the control library: the element of an editor button.
namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>The element covering an editor button.</summary>
	public class EditorButtonUIElement : UIElement
	{
		/// <summary>Creates the element for a button.</summary>
		public EditorButtonUIElement(UIElement parent, EditorButtonBase button) : base(parent)
		{
			this.Button = button;
		}

		/// <summary>Gets the button.</summary>
		public EditorButtonBase Button { get; private set; }
	}
}
