// Stand-in for the missing rest of the control library: a mouse event on an embeddable editor element.
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>A mouse event on an embeddable editor element.</summary>
	public class EmbeddableMouseEventArgs : MouseEventArgs
	{
		private bool isButton;

		/// <summary>Creates the args.</summary>
		public EmbeddableMouseEventArgs(MouseEventArgs e, bool isButton) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
		{
			this.isButton = isButton;
		}

		/// <summary>The embeddable element the mouse is over, when the sender gave it.</summary>
		public EmbeddableUIElementBase EmbeddableElement { get; set; }

		/// <summary>The mouse event itself.</summary>
		public MouseEventArgs MouseArgs { get { return this; } }

		/// <summary>True if the event is on an editor button.</summary>
		public bool IsButton { get { return this.isButton; } }
	}
}
