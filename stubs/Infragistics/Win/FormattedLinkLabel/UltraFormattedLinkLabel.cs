// Stand-in for the missing rest of the control library: a label showing formatted text with links, a WinForms LinkLabel.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// A link label whose <see cref="Value"/> is formatted text: its &lt;a href&gt; elements become links,
	/// and a click raises <see cref="LinkClicked"/> (then opens a web or mail link unless told not to).
	/// </summary>
	public class UltraFormattedLinkLabel : LinkLabel, System.ComponentModel.ISupportInitialize
	{
		private object value;
		private AppearanceBase appearance;
		private UIElementBorderStyle borderStyle;

		/// <summary>Raised when a link is clicked.</summary>
		public new event LinkClickedEventHandler LinkClicked;

		/// <summary>Gets or sets the space around the text: Width at the left and right, Height at the top and bottom.</summary>
		public new System.Drawing.Size Padding
		{
			get { return new System.Drawing.Size(base.Padding.Left, base.Padding.Top); }
			set { base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height); }
		}

		/// <summary>Gets or sets the formatted text.</summary>
		public object Value
		{
			get { return this.value; }
			set
			{
				this.value = value;
				List<FormattedText.Link> links = new List<FormattedText.Link>();
				string markup = value == null ? string.Empty : value.ToString();
				string text = this.TreatValueAs == TreatValueAs.URL ? markup : FormattedText.Parse(markup, links);
				// Mono's LinkLabel measures every line of its text as one GDI+ character range (at most 32);
				// lines ending in '\r' are drawn the same and stay one range (the text keeps its length).
				if (Type.GetType("Mono.Runtime") != null)
					text = text.Replace("\r\n", " \r").Replace('\n', '\r');
				base.Text = text;
				this.Links.Clear();
				if (this.TreatValueAs == TreatValueAs.URL && markup.Length > 0)
					this.Links.Add(0, markup.Length, markup);
				// Mono's LinkLabel measures each link and each line of text between as one range, and
				// GDI+ measures at most 32: links that would pass that are left as plain text.
				int lineBreaks = base.Text.Split('\n').Length - 1;
				foreach (FormattedText.Link link in links)
				{
					if (2 * (this.Links.Count + 1) + 1 + lineBreaks > 32)
						break;
					this.Links.Add(link.Start, link.Length, link.Href);
				}
			}
		}

		/// <summary>Gets or sets the text; it is read as formatted text.</summary>
		public override string Text
		{
			get { return base.Text; }
			set { this.Value = value; }
		}

		/// <summary>Gets or sets the base of relative links.</summary>
		public string BaseURL { get; set; }

		/// <summary>Gets or sets how the value is read.</summary>
		public TreatValueAs TreatValueAs { get; set; }

		/// <summary>Gets or sets the appearance; its colours are applied to the label.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, new Infragistics.Win.Appearance()); return this.appearance; }
			set { Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, value); }
		}

		/// <summary>Gets or sets the appearance of links.</summary>
		public AppearanceBase LinkAppearance { get; set; }

		/// <summary>Gets or sets the border style.</summary>
		public new UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}

		/// <summary>Gets or sets when scroll bars are shown.</summary>
		public Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle ScrollBarDisplayStyle { get; set; }

		/// <summary>Gets or sets how the text is rendered.</summary>
		public TextRenderingMode TextRenderingMode { get; set; }

		/// <summary>Gets or sets how the text is smoothed.</summary>
		public TextSmoothingMode TextSmoothingMode { get; set; }

		/// <summary>Gets or sets when links are underlined.</summary>
		public UnderlineLink UnderlineLinks
		{
			get { return this.LinkBehavior == LinkBehavior.NeverUnderline ? UnderlineLink.Never : this.LinkBehavior == LinkBehavior.HoverUnderline ? UnderlineLink.WhenHovered : UnderlineLink.Always; }
			set { this.LinkBehavior = value == UnderlineLink.Never ? LinkBehavior.NeverUnderline : value == UnderlineLink.WhenHovered ? LinkBehavior.HoverUnderline : LinkBehavior.AlwaysUnderline; }
		}

		/// <summary>Gets or sets the name of the style library.</summary>
		public string StyleLibraryName { get; set; } = string.Empty;

		/// <summary>Raises <see cref="LinkClicked"/>, then opens a web or mail link unless the handler cleared OpenLink.</summary>
		protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
		{
			base.OnLinkClicked(e);
			string href = e.Link.LinkData as string ?? string.Empty;
			string text = this.Text.Substring(e.Link.Start, Math.Min(e.Link.Length, this.Text.Length - e.Link.Start));
			LinkClickedEventArgs args = new LinkClickedEventArgs(href, text);
			if (this.LinkClicked != null)
				this.LinkClicked(this, args);
			if (args.OpenLink && (href.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || href.StartsWith("https://", StringComparison.OrdinalIgnoreCase) || href.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase)))
			{
				try { Process.Start(href); }
				catch (Exception) { }
			}
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
