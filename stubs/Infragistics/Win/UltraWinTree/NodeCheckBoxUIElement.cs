// Stand-in for the missing rest of the control library: the check box of a node.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The check box of a node: draws the node's check state, and a click checks or unchecks the node.</summary>
	public class NodeCheckBoxUIElement : UIElement
	{
		/// <summary>Creates the element in a node element.</summary>
		public NodeCheckBoxUIElement(UIElement parent) : base(parent) { }

		/// <summary>The state drawn.</summary>
		public CheckState CheckState { get; set; }

		/// <summary>Whether the box shows the third (indeterminate) state.</summary>
		public bool ThreeState { get; set; }

		/// <summary>The node of the element.</summary>
		internal UltraTreeNode Node { get { return this.GetContext(typeof(UltraTreeNode), true) as UltraTreeNode; } }

		/// <summary>Draws the box in its state.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			ButtonState state = this.CheckState == CheckState.Unchecked ? ButtonState.Normal : ButtonState.Checked;
			if (!this.Enabled)
				state |= ButtonState.Inactive;
			ControlPaint.DrawCheckBox(drawParams.Graphics, this.Rect, state | ButtonState.Flat);
		}

		/// <summary>Checks an unchecked node and unchecks a checked one.</summary>
		protected override void OnClick()
		{
			UltraTreeNode node = this.Node;
			if (node == null || !node.EnabledResolved)
				return;
			node.CheckedState = node.CheckedState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
			this.CheckState = node.CheckedState;
			this.Invalidate(false);
		}
	}
}
