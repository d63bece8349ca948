// Stand-in for the missing rest of the control library: the element drawing the text an editor displays.
namespace Infragistics.Win
{
	/// <summary>The element drawing the text an editor displays.</summary>
	public class EditorWithTextDisplayTextUIElement : TextUIElement
	{
		/// <summary>Creates the element.</summary>
		public EditorWithTextDisplayTextUIElement(UIElement parent) : base(parent, null) { }

		/// <summary>Creates the element with the text it shows.</summary>
		public EditorWithTextDisplayTextUIElement(UIElement parent, string text) : base(parent, text) { }

		/// <summary>Whether an ampersand in the text underlines the next character.</summary>
		public System.Drawing.Text.HotkeyPrefix HotkeyPrefix { get; set; }

		/// <summary>True if the text area follows the mouse (at design time).</summary>
		public bool TrackTextArea { get; set; }

		/// <summary>Space between the rectangle and the text: the width on the left and right, the height on the top and bottom.</summary>
		public new System.Drawing.Size Padding
		{
			get { return new System.Drawing.Size(base.Padding.Left, base.Padding.Top); }
			set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
		}
	}
}
