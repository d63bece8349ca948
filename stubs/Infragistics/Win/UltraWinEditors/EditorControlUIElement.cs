// Stand-in for the missing rest of the control library: the main element of an editor control, holding one element per editor button.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// The main element of an editor control: it covers the control and holds an
	/// <see cref="EditorButtonUIElement"/> where each shown editor button is.
	/// </summary>
	public class EditorControlUIElement : ControlUIElementBase
	{
		/// <summary>Creates the element of a control.</summary>
		public EditorControlUIElement(Control control) : base(control, control) { }

		/// <summary>Places an element on each shown editor button.</summary>
		protected override void PositionChildElements()
		{
			this.ChildElements.Clear();
			this.Rect = this.Control.ClientRectangle;
			foreach (Control child in this.Control.Controls)
			{
				foreach (Control c in child.Controls)
				{
					EditorButtonBase button = c.Tag as EditorButtonBase;
					if (button == null)
						continue;
					EditorButtonUIElement element = new EditorButtonUIElement(this, button);
					System.Drawing.Rectangle r = this.Control.RectangleToClient(c.RectangleToScreen(c.ClientRectangle));
					element.Rect = r;
					this.ChildElements.Add(element);
				}
			}
		}
	}
}
