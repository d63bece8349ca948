// Stand-in for the missing rest of the control library: a button tool.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A tool that raises ToolClick when clicked.</summary>
	public class ButtonTool : ToolBase
	{
		/// <summary>Creates a button tool with a key.</summary>
		public ButtonTool(string key) : base(key) { }
	}
}
