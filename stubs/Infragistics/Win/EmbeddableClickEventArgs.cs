// Stand-in for the missing rest of the control library: a click on an embeddable editor element, and which part of it was clicked.
using System;

namespace Infragistics.Win
{
	/// <summary>A click on an embeddable editor element.</summary>
	public class EmbeddableClickEventArgs : EventArgs
	{
		/// <summary>The part of an embeddable element that was clicked.</summary>
		public enum EmbeddableElementType
		{
			/// <summary>Another part.</summary>
			Other,
			/// <summary>The text.</summary>
			Text,
			/// <summary>A button.</summary>
			Button,
			/// <summary>The image.</summary>
			Image
		}

		/// <summary>Creates the args for a click on a part.</summary>
		public EmbeddableClickEventArgs(EmbeddableElementType elementType) { this.ElementType = elementType; }

		/// <summary>The part that was clicked.</summary>
		public EmbeddableElementType ElementType { get; private set; }
	}
}
