// Stand-in for the missing rest of the control library: a mouse down on an embeddable editor element.
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>A mouse down on an embeddable editor element; the owner may ask for capture or cancel.</summary>
	public class EmbeddableMouseDownEventArgs : EmbeddableMouseEventArgs
	{
		private bool adjustableArea;

		/// <summary>Creates the args.</summary>
		public EmbeddableMouseDownEventArgs(MouseEventArgs e, bool isButton, bool adjustableArea) : base(e, isButton)
		{
			this.adjustableArea = adjustableArea;
		}

		/// <summary>Creates the args for a mouse down on an embeddable element; eatMessage is the message's first eaten state.</summary>
		public EmbeddableMouseDownEventArgs(EmbeddableUIElementBase embeddableElement, bool isButton, MouseEventArgs e, bool adjustableArea, bool eatMessage)
			: this(e, isButton, adjustableArea)
		{
			this.EmbeddableElement = embeddableElement;
			this.EatMessage = eatMessage;
		}

		/// <summary>True if the mouse went down in the adjustable area.</summary>
		public bool AdjustableArea { get { return this.adjustableArea; } }

		/// <summary>True to stop the editor handling the mouse down.</summary>
		public bool Cancel { get; set; }

		/// <summary>True if the element should capture the mouse.</summary>
		public bool CaptureMouse { get; set; }

		/// <summary>True if the mouse down was eaten.</summary>
		public bool EatMessage { get; set; }

		/// <summary>True if the parent element also gets the mouse down.</summary>
		public bool NotifyParentElement { get; set; } = true;

		/// <summary>The part of the element the mouse went down on.</summary>
		public EmbeddableClickEventArgs.EmbeddableElementType ElementType { get; set; } = EmbeddableClickEventArgs.EmbeddableElementType.Text;
	}
}
