// Stand-in for the missing rest of the control library: the small toolbar shown beside selected text.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The small toolbar shown beside selected text: its tool keys, merged with an MDI child's.</summary>
	public class MiniToolbar
	{
		/// <summary>The keys of the tools shown.</summary>
		public List<string> ToolKeys { get; } = new List<string>();

		/// <summary>The keys of the merged MDI child's tools.</summary>
		internal List<string> MergedToolKeys { get; } = new List<string>();

		/// <summary>Takes the MDI child's mini toolbar tools after its own.</summary>
		internal void MergeMdiChildToolbar(MiniToolbar child)
		{
			this.MergedToolKeys.Clear();
			if (child != null)
				this.MergedToolKeys.AddRange(child.ToolKeys);
		}
	}
}
