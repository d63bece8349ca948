// Stand-in for the missing rest of the control library: the element of a popup tool (its button and drop-down arrow).
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The element of a popup tool: its button, with the drop-down button inside it.</summary>
	public class PopupToolUIElement : UIElement
	{
		private bool isMouseOver;

		/// <summary>Creates the element for the tool.</summary>
		public PopupToolUIElement(UIElement parent, PopupToolBase tool) : base(parent) { this.PrimaryContext = tool; }

		/// <summary>Whether the mouse is over the element.</summary>
		internal bool IsMouseOver { get { return this.isMouseOver; } }

		/// <summary>A mouse press on the drop-down part, handled as a press on the whole tool: opens the tool's popup.</summary>
		internal bool ForwardOnMouseDown(System.Windows.Forms.MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			PopupMenuTool menu = this.PrimaryContext as PopupMenuTool;
			if (menu != null && e.Button == System.Windows.Forms.MouseButtons.Left && this.Control != null)
			{
				menu.ShowPopup(this.Control.PointToScreen(new System.Drawing.Point(this.Rect.Left, this.Rect.Bottom)), this.Control);
				return true;
			}
			return this.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
		}

		/// <summary>The mouse came over the element.</summary>
		protected override void OnMouseEnter()
		{
			this.isMouseOver = true;
			base.OnMouseEnter();
		}

		/// <summary>The mouse left the element.</summary>
		protected override void OnMouseLeave()
		{
			this.isMouseOver = false;
			base.OnMouseLeave();
		}
	}
}
