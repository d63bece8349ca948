// Stand-in for the missing rest of the control library: how a tool of an MDI child merges with the parent's tools.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>How a tool of an MDI child merges with the parent's tool of the same key.</summary>
	public enum MenuMergeType
	{
		/// <summary>As the tool's kind decides (added).</summary>
		Default,
		/// <summary>Added beside the parent's tools.</summary>
		Add,
		/// <summary>Its items join the parent's menu.</summary>
		MergeItems,
		/// <summary>Takes the place of the parent's tool.</summary>
		Replace,
		/// <summary>Hides the parent's tool.</summary>
		Remove,
	}
}
