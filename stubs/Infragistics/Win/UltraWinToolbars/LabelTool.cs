// Stand-in for the missing rest of the control library: a tool that shows a caption.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A tool that shows a caption and takes no clicks.</summary>
	public class LabelTool : ToolBase
	{
		/// <summary>Creates a label tool with a key.</summary>
		public LabelTool(string key) : base(key) { }

		internal override ToolStripItem CreateItem(bool inMenu)
		{
			return new ToolStripLabel();
		}
	}
}
