// Stand-in for the missing rest of the control library: the part of a node that shows its text and selects it.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The part of a node row that shows its text; it is the node's selectable item.</summary>
	public class NodeSelectableAreaUIElement : UIElement
	{
		/// <summary>Creates the element in a node element.</summary>
		public NodeSelectableAreaUIElement(UIElement parent) : base(parent) { }

		/// <summary>Ties the element to a node.</summary>
		internal void InitializeNode(UltraTreeNode node) { this.PrimaryContext = node; }

		/// <summary>Whether the element is drawn into a tool tip rather than on the tree.</summary>
		internal bool IsToolTipElement { get; set; }

		/// <summary>The node of the element.</summary>
		public UltraTreeNode Node { get { return this.PrimaryContext as UltraTreeNode; } }

		/// <summary>The node, selected through the element.</summary>
		public override ISelectableItem SelectableItem { get { return this.Node; } }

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
