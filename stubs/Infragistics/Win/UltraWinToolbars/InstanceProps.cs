// Stand-in for the missing rest of the control library: the properties of one instance of a tool.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The properties of one instance of a tool.</summary>
	public class InstanceProps
	{
		private ToolBase tool;
		private bool isFirstInGroup;

		internal InstanceProps(ToolBase tool) { this.tool = tool; }

		/// <summary>Whether a separator stands before the tool.</summary>
		public bool IsFirstInGroup { get { return this.isFirstInGroup; } set { this.isFirstInGroup = value; } }

		/// <summary>The width of this instance.</summary>
		public int Width { get; set; }

		/// <summary>The smallest width of this instance.</summary>
		public int MinWidth { get; set; }

		/// <summary>Whether this instance takes the free room on its toolbar.</summary>
		public DefaultableBoolean Spring { get; set; }

		/// <summary>The caption of this instance, when it differs from the shared one.</summary>
		public string Caption { get; set; }

		/// <summary>Whether this instance is shown.</summary>
		public DefaultableBoolean Visible { get; set; }

		/// <summary>How this instance shows its image and caption.</summary>
		public ToolDisplayStyle DisplayStyle { get; set; }
	}
}
