// Stand-in for the missing rest of the control library: the indent area in front of a node.
using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The indent area in front of a node's check box and text; it draws nothing of its own.</summary>
	public class PreNodeAreaUIElement : UIElement
	{
		/// <summary>Creates the element in a node element.</summary>
		public PreNodeAreaUIElement(UIElement parent) : base(parent) { }
	}
}
