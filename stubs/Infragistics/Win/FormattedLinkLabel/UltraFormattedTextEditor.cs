// Stand-in for the missing rest of the control library: a formatted text editor, a multiline WinForms TextBox.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// A multiline text editor; <see cref="Value"/> is its text.
	/// </summary>
	public class UltraFormattedTextEditor : TextBox, System.ComponentModel.ISupportInitialize
	{
		private AppearanceBase appearance;

		/// <summary>Creates an editor.</summary>
		public UltraFormattedTextEditor()
		{
			this.Multiline = true;
			this.EditInfo = new FormattedTextEditInfo(this);
		}

		/// <summary>Raised when the value changes.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Gets or sets the value (the text).</summary>
		public object Value
		{
			get { return this.Text; }
			set { this.Text = value == null ? string.Empty : value.ToString(); }
		}

		/// <summary>Gets the editing operations.</summary>
		public FormattedTextEditInfo EditInfo { get; private set; }

		/// <summary>Gets or sets the appearance; its colours are applied to the editor.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, new Infragistics.Win.Appearance()); return this.appearance; }
			set { Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, value); }
		}

		/// <summary>Gets or sets when scroll bars are shown.</summary>
		public Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle ScrollBarDisplayStyle
		{
			get { return this.scrollBarDisplayStyle; }
			set { this.scrollBarDisplayStyle = value; this.ScrollBars = value == Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never ? ScrollBars.None : ScrollBars.Vertical; }
		}
		private Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle scrollBarDisplayStyle;

		/// <summary>Gets or sets how the text is rendered.</summary>
		public TextRenderingMode TextRenderingMode { get; set; }

		/// <summary>Raises <see cref="ValueChanged"/>.</summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (this.ValueChanged != null)
				this.ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
