// Stand-in for the missing rest of the control library: the properties shared by a tool and its instances.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The properties shared by a root tool and all its instances.</summary>
	public class SharedProps
	{
		internal readonly List<ToolBase> tools = new List<ToolBase>();

		/// <summary>How the tool merges with the MDI parent's tool of the same key.</summary>
		public MenuMergeType MergeType { get; set; }

		/// <summary>Sets the root tool the props belong to (an MDI merge placeholder is its own root): the tool shares them.</summary>
		internal void InternalSetRootTool(ToolBase tool)
		{
			if (tool != null && !this.tools.Contains(tool))
				this.tools.Add(tool);
		}

		private string caption;
		private bool enabled = true;
		private bool visible = true;
		private string toolTipText;
		private ToolDisplayStyle displayStyle = ToolDisplayStyle.DefaultForToolType;
		private Shortcut shortcut = Shortcut.None;
		private ToolAppearances appearancesSmall;
		private ToolAppearances appearancesLarge;

		/// <summary>The caption shown for the tool.</summary>
		public string Caption { get { return this.caption; } set { this.caption = value; this.Changed(); } }

		/// <summary>The caption shown in the customizer.</summary>
		public string CustomizerCaption { get; set; }

		/// <summary>Any object the caller keeps with the tool.</summary>
		public object Tag { get; set; }

		/// <summary>The category of the tool.</summary>
		public string Category { get; set; }

		/// <summary>The description of the tool.</summary>
		public string DescriptionOnMenu { get; set; }

		/// <summary>Whether the tool can be clicked.</summary>
		public bool Enabled { get { return this.enabled; } set { this.enabled = value; this.Changed(); } }

		/// <summary>Whether the tool is shown.</summary>
		public bool Visible { get { return this.visible; } set { this.visible = value; this.Changed(); } }

		/// <summary>The tooltip text of the tool.</summary>
		public string ToolTipText { get { return this.toolTipText; } set { this.toolTipText = value; this.Changed(); } }

		/// <summary>The tooltip text of the tool with formatting marks.</summary>
		public string ToolTipTextFormatted { get; set; }

		/// <summary>The tooltip title of the tool.</summary>
		public string ToolTipTitle { get; set; }

		/// <summary>How the tool shows its image and caption.</summary>
		public ToolDisplayStyle DisplayStyle { get { return this.displayStyle; } set { this.displayStyle = value; this.Changed(); } }

		/// <summary>The shortcut key of the tool.</summary>
		public Shortcut Shortcut { get { return this.shortcut; } set { this.shortcut = value; this.Changed(); } }

		/// <summary>The width of the tool.</summary>
		public int Width { get; set; }

		/// <summary>The smallest width of the tool.</summary>
		public int MinWidth { get; set; }

		/// <summary>Whether the tool takes the free room on its toolbar.</summary>
		public bool Spring { get; set; }

		/// <summary>Whether the tool may sit on several toolbars.</summary>
		public bool AllowMultipleInstances { get; set; }

		/// <summary>The appearances used with small images.</summary>
		public ToolAppearances AppearancesSmall
		{
			get
			{
				if (this.appearancesSmall == null)
					this.appearancesSmall = new ToolAppearances(this);
				return this.appearancesSmall;
			}
		}

		/// <summary>The appearances used with large images.</summary>
		public ToolAppearances AppearancesLarge
		{
			get
			{
				if (this.appearancesLarge == null)
					this.appearancesLarge = new ToolAppearances(this);
				return this.appearancesLarge;
			}
		}

		/// <summary>The tools that share these properties.</summary>
		internal List<ToolBase> Tools { get { return this.tools; } }

		/// <summary>Brings the shown items of the tools up to date.</summary>
		internal void Changed()
		{
			if (this.tools.Count > 0)
				this.tools[0].RefreshItems();
		}
	}
}
