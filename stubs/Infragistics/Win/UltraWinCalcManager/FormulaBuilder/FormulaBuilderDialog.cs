// Stand-in for the missing rest of the control library: the dialog in which a formula is edited.
using System.Windows.Forms;
using Infragistics.Win.CalcEngine;

namespace Infragistics.Win.UltraWinCalcManager.FormulaBuilder
{
	/// <summary>A dialog editing the formula of a formula provider in a text box, with OK and Cancel.</summary>
	public class FormulaBuilderDialog : Form
	{
		private readonly TextBox formulaBox = new TextBox();

		/// <summary>Creates the dialog for a formula provider.</summary>
		public FormulaBuilderDialog(IFormulaProvider formulaProvider, bool isFunctionBuilder)
		{
			this.Text = "Formula Builder";
			this.formulaBox.Multiline = true;
			this.formulaBox.Dock = DockStyle.Fill;
			this.formulaBox.Text = formulaProvider != null ? formulaProvider.Formula : string.Empty;
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
			buttons.Controls.Add(ok);
			buttons.Controls.Add(cancel);
			this.Controls.Add(this.formulaBox);
			this.Controls.Add(buttons);
			this.AcceptButton = ok;
			this.CancelButton = cancel;
		}

		/// <summary>The formula as edited.</summary>
		public string Formula
		{
			get { return this.formulaBox.Text; }
			set { this.formulaBox.Text = value; }
		}
	}
}
