// Stand-in for the missing rest of the control library: the settings of a tooltip to show.
using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>The settings of a tooltip to show: text, title, style and image.</summary>
	[Serializable]
	public class ToolTipInfo : ICloneable
	{
		/// <summary>Creates empty settings.</summary>
		public ToolTipInfo() { }

		/// <summary>Creates settings with a text.</summary>
		public ToolTipInfo(string toolTipText) { this.ToolTipText = toolTipText; }

		/// <summary>The text.</summary>
		public string ToolTipText { get; set; }

		/// <summary>The title.</summary>
		public string ToolTipTitle { get; set; }

		/// <summary>The style.</summary>
		public ToolTipDisplayStyle DisplayStyle { get; set; }

		/// <summary>The image.</summary>
		public ToolTipImage ToolTipImage { get; set; }

		/// <summary>A custom image.</summary>
		public Image ToolTipImageCustom { get; set; }

		/// <summary>True if the tooltip is shown.</summary>
		public bool Enabled { get; set; } = true;

		/// <summary>A copy.</summary>
		public object Clone() { return this.MemberwiseClone(); }
	}
}
