// Stand-in for the missing rest of the control library: a colour picker, a WinForms Button showing the colour and opening a ColorDialog.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A button showing a colour; a click opens a colour dialog, and the chosen colour becomes
	/// <see cref="Color"/> (and <see cref="Value"/>).
	/// </summary>
	public class UltraColorPicker : Button, System.ComponentModel.ISupportInitialize
	{
		private Color color = Color.Empty;

		/// <summary>Raised when the colour changes.</summary>
		public event EventHandler ColorChanged;

		/// <summary>Raised when the value changes.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Gets or sets the colour.</summary>
		public Color Color
		{
			get { return this.color; }
			set
			{
				if (this.color == value)
					return;
				this.color = value;
				this.Text = value.IsEmpty ? string.Empty : (value.IsNamedColor ? value.Name : ColorTranslator.ToHtml(value));
				this.Invalidate();
				if (this.ColorChanged != null)
					this.ColorChanged(this, EventArgs.Empty);
				if (this.ValueChanged != null)
					this.ValueChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>Gets or sets the colour as a value (a <see cref="System.Drawing.Color"/>).</summary>
		public object Value
		{
			get { return this.color; }
			set { this.Color = value is Color ? (Color)value : (value == null ? Color.Empty : ColorTranslator.FromHtml(value.ToString())); }
		}

		/// <summary>Gets or sets the colour used when none is chosen.</summary>
		public Color DefaultColor { get; set; }

		/// <summary>Opens the colour dialog.</summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Color? chosen = this.ChooseColor(this.color, this.FindForm());
			if (chosen.HasValue)
				this.Color = chosen.Value;
		}

		/// <summary>The picker's editor (also of a grid column it is the editor component of): opens the colour
		/// dialog on a colour and gives the colour chosen, or null when the dialog is cancelled.</summary>
		internal Color? ChooseColor(Color start, IWin32Window owner)
		{
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = start.IsEmpty ? this.DefaultColor : start;
				if (dialog.ShowDialog(owner) == DialogResult.OK)
					return dialog.Color;
				return null;
			}
		}

		/// <summary>Draws a swatch of the colour beside the text.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Color c = this.color.IsEmpty ? this.DefaultColor : this.color;
			if (c.IsEmpty)
				return;
			Rectangle swatch = new Rectangle(4, 4, Math.Max(1, this.Height - 8), Math.Max(1, this.Height - 8));
			using (SolidBrush brush = new SolidBrush(c))
				e.Graphics.FillRectangle(brush, swatch);
			e.Graphics.DrawRectangle(SystemPens.ControlDark, swatch);
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
