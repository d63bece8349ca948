// Stand-in for the missing rest of the control library: the dialog that picks the glyphs of a check box or radio button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.SupportDialogs.Glyphs
{
	/// <summary>
	/// A dialog for the glyphs of a check box or radio button: it keeps the current glyphs, or resets
	/// them to the standard ones.
	/// </summary>
	public class GlyphInfoEditorForm : Form
	{
		private readonly Label label = new Label();

		/// <summary>Creates the dialog for a glyph type and the current glyphs.</summary>
		public GlyphInfoEditorForm(GlyphType glyphType, object glyphInfo)
		{
			this.GlyphInfo = glyphInfo;
			this.Text = glyphType.ToString();
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MinimizeBox = this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(320, 110);

			this.label.SetBounds(10, 10, 300, 40);
			this.Controls.Add(this.label);
			Button reset = new Button { Text = "Default", Bounds = new Rectangle(10, 70, 90, 26) };
			reset.Click += delegate { this.GlyphInfo = null; this.UpdateLabel(); };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(130, 70, 85, 26) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(225, 70, 85, 26) };
			this.Controls.AddRange(new Control[] { reset, ok, cancel });
			this.AcceptButton = ok;
			this.CancelButton = cancel;
			this.UpdateLabel();
		}

		/// <summary>Gets the chosen glyphs (null for the standard ones).</summary>
		public object GlyphInfo { get; private set; }

		private void UpdateLabel()
		{
			this.label.Text = this.GlyphInfo != null ? this.GlyphInfo.ToString() : "(default)";
		}
	}
}
