// Stand-in for the missing rest of the control library: the rest of the owner of the editors of the toolbars manager's tools.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class UltraToolbarsManager
	{
		private partial class EditorOwner
		{
			/// <summary>The tool an owner context stands for (the tool itself), or null.</summary>
			private ToolBase GetTool(object ownerContext) { return ownerContext as ToolBase; }
		}
	}
}
