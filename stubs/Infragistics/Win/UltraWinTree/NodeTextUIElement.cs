// Stand-in for the missing rest of the control library: the element that shows a node's text.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The element that shows the text of a node (the node it is tied to, or of its node element).</summary>
	public class NodeTextUIElement : UIElement
	{
		/// <summary>Creates the element in a node element.</summary>
		public NodeTextUIElement(UIElement parent) : base(parent) { }

		/// <summary>The node of the element.</summary>
		public UltraTreeNode Node { get { return this.GetContext(typeof(UltraTreeNode)) as UltraTreeNode; } }

		/// <summary>Takes the node's appearance.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.Node != null)
				this.Node.ResolveAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>Draws the node's text.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			if (this.Node != null && !this.Node.IsEditing)
				drawParams.DrawString(this.Rect, this.Node.Text, false, false);
		}
	}
}
