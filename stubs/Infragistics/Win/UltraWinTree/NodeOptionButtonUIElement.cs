// Stand-in for the missing rest of the control library: the option button of a node.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The option button of a node: draws whether the node is checked, and a click checks the node.</summary>
	public class NodeOptionButtonUIElement : UIElement
	{
		/// <summary>Creates the element in a node element.</summary>
		public NodeOptionButtonUIElement(UIElement parent) : base(parent) { }

		/// <summary>The state drawn.</summary>
		public CheckState CheckState { get; set; }

		/// <summary>Draws the button in its state.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			ButtonState state = this.CheckState == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal;
			if (!this.Enabled)
				state |= ButtonState.Inactive;
			ControlPaint.DrawRadioButton(drawParams.Graphics, this.Rect, state | ButtonState.Flat);
		}

		/// <summary>Checks the node.</summary>
		protected override void OnClick()
		{
			UltraTreeNode node = this.GetContext(typeof(UltraTreeNode), true) as UltraTreeNode;
			if (node == null || !node.EnabledResolved)
				return;
			node.CheckedState = CheckState.Checked;
			this.CheckState = node.CheckedState;
			this.Invalidate(false);
		}
	}
}
