// Stand-in for the missing rest of the control library: a check box, a WinForms CheckBox with the library's events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A check box; <see cref="BeforeCheckStateChanged"/> may cancel a change of the check state.
	/// </summary>
	public class UltraCheckEditor : CheckBox, ISupportInitialize
	{
		private AppearanceBase appearance;
		private EditCheckStyle style;

		/// <summary>Raised before the check state changes; a cancel keeps the state.</summary>
		public event Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler BeforeCheckStateChanged;

		/// <summary>Gets or sets the appearance; its colours are applied to the check box.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, new Infragistics.Win.Appearance()); return this.appearance; }
			set { Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, value); }
		}

		/// <summary>Gets or sets the back colour kept by the designer.</summary>
		public Color BackColorInternal
		{
			get { return this.BackColor; }
			set { this.BackColor = value; }
		}

		/// <summary>Gets or sets the glyphs of the check box.</summary>
		public object GlyphInfo { get; set; }

		/// <summary>Gets or sets the style: a check box or a toggle button.</summary>
		public EditCheckStyle Style
		{
			get { return this.style; }
			set { this.style = value; base.Appearance = value == EditCheckStyle.Button ? System.Windows.Forms.Appearance.Button : System.Windows.Forms.Appearance.Normal; }
		}

		/// <summary>Gets or sets how the text is rendered.</summary>
		public TextRenderingMode TextRenderingMode { get; set; }

		/// <summary>Gets or sets whether application styling is used.</summary>
		public bool UseAppStyling { get; set; } = true;

		/// <summary>Gets or sets the name of the style library.</summary>
		public string StyleLibraryName { get; set; } = string.Empty;

		/// <summary>Gets or sets whether the operating system's themes are used.</summary>
		public DefaultableBoolean UseOsThemes { get; set; }

		/// <summary>Gets or sets whether an ampersand in the text marks a mnemonic.</summary>
		public bool UseMnemonics
		{
			get { return this.UseMnemonic; }
			set { this.UseMnemonic = value; }
		}

		/// <summary>Raises <see cref="BeforeCheckStateChanged"/> before a click toggles the state.</summary>
		protected override void OnClick(EventArgs e)
		{
			if (this.BeforeCheckStateChanged != null)
			{
				CancelEventArgs args = new CancelEventArgs();
				this.BeforeCheckStateChanged(this, args);
				if (args.Cancel)
					return;
			}
			base.OnClick(e);
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
