// Stand-in for the missing rest of the control library: a font name combo, a WinForms ComboBox listing the installed font families.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A combo box listing the installed font families; <see cref="Value"/> is the chosen name.
	/// </summary>
	public class UltraFontNameEditor : ComboBox, System.ComponentModel.ISupportInitialize
	{
		/// <summary>Raised when the value changes.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Gets or sets the chosen font name.</summary>
		public object Value
		{
			get { return this.Text.Length == 0 ? null : this.Text; }
			set { this.Text = value == null ? string.Empty : value.ToString(); }
		}

		/// <summary>Gets or sets how the text is rendered.</summary>
		public TextRenderingMode TextRenderingMode { get; set; }

		/// <summary>Fills the list with the installed font families.</summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (this.Items.Count == 0)
				foreach (FontFamily family in FontFamily.Families)
					this.Items.Add(family.Name);
		}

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
