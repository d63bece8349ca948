// Stand-in for the missing rest of the control library: the parent's tool that stands for a merged MDI child's tool.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The parent's tool that stands for a merged MDI child's tool: a button with the child tool's
	/// key whose click is the child tool's click.
	/// </summary>
	internal class MdiMergePlaceholderTool : ButtonTool
	{
		internal MdiMergePlaceholderTool(string key) : base(key) { }

		/// <summary>The child's tool a merged menu item stands for.</summary>
		internal ToolBase mergedChildTool;

		/// <summary>Clicks the child's tool.</summary>
		internal override void OnClick()
		{
			ToolBase child = this.UnderlyingTool ?? this.mergedChildTool;
			if (child != null)
				child.OnClick();
			else
				base.OnClick();
		}
	}
}
