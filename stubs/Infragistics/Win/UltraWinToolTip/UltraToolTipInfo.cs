// Stand-in for the missing rest of the control library: the tooltip of one control of a tooltip manager.
using System;

namespace Infragistics.Win.UltraWinToolTip
{
	/// <summary>
	/// The tooltip shown for a control by an <see cref="UltraToolTipManager"/>.
	/// </summary>
	public class UltraToolTipInfo
	{
		private string toolTipText = string.Empty;
		private string toolTipTitle = string.Empty;
		private string toolTipTextFormatted = string.Empty;
		private DefaultableBoolean enabled = DefaultableBoolean.Default;
		private AppearanceBase appearance;

		/// <summary>Creates an empty tooltip.</summary>
		public UltraToolTipInfo() { }

		/// <summary>Creates a tooltip with a text, image, title and enabling.</summary>
		public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
		{
			this.toolTipText = toolTipText ?? string.Empty;
			this.ToolTipImage = toolTipImage;
			this.toolTipTitle = toolTipTitle ?? string.Empty;
			this.enabled = enabled;
		}

		/// <summary>Raised when the shown content changes.</summary>
		internal event EventHandler Changed;

		/// <summary>Gets or sets the text.</summary>
		public string ToolTipText
		{
			get { return this.toolTipText; }
			set { this.toolTipText = value ?? string.Empty; this.OnChanged(); }
		}

		/// <summary>Gets or sets the title.</summary>
		public string ToolTipTitle
		{
			get { return this.toolTipTitle; }
			set { this.toolTipTitle = value ?? string.Empty; this.OnChanged(); }
		}

		/// <summary>Gets or sets the formatted text (shown without its markup when there is no plain text).</summary>
		public string ToolTipTextFormatted
		{
			get { return this.toolTipTextFormatted; }
			set { this.toolTipTextFormatted = value ?? string.Empty; this.OnChanged(); }
		}

		/// <summary>Gets or sets the image.</summary>
		public ToolTipImage ToolTipImage { get; set; }

		/// <summary>Gets or sets whether the tooltip is shown.</summary>
		public DefaultableBoolean Enabled
		{
			get { return this.enabled; }
			set { this.enabled = value; this.OnChanged(); }
		}

		/// <summary>Gets or sets the appearance.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) this.appearance = new Infragistics.Win.Appearance(); return this.appearance; }
			set { this.appearance = value; }
		}

		/// <summary>Gets the text to show: the plain text, else the formatted text without markup.</summary>
		internal string DisplayText
		{
			get
			{
				if (this.toolTipText.Length > 0)
					return this.toolTipText;
				return System.Text.RegularExpressions.Regex.Replace(this.toolTipTextFormatted.Replace("<br/>", "\n").Replace("<br />", "\n"), "<[^>]*>", string.Empty).Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&nbsp;", " ");
			}
		}

		private void OnChanged()
		{
			if (this.Changed != null)
				this.Changed(this, EventArgs.Empty);
		}
	}
}
