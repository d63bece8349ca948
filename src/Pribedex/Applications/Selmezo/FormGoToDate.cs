/*
 * A fixed-size dialog for choosing a date, starting at today, which callers read through Date
 * after it closes. OK and Cancel both just close the form. The DialogResult each button sets in
 * InitializeComponent tells the caller which one was pressed. Enter triggers OK through
 * AcceptButton, Escape closes the form, and F1 opens help.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTabbedMdi;

namespace Pribedex.Applications.Selmezo
{
	public class FormGoToDate : LocalizableForm
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;

		/// <summary>
		/// Reads straight from the editor, which InitializeComponent makes non-nullable.
		/// </summary>
		public System.DateTime Date
		{
			get
			{ return ultraDateTimeEditor.DateTime; }
		}

		public FormGoToDate()
		{
			InitializeComponent();

			InitializeStrings();

			ultraDateTimeEditor.Value = DateTime.Today;

			ultraButtonCancel.Text = SR.GetString("CANCEL");
			ultraButtonOK.Text = SR.GetString("OK");

			ActiveControl = ultraDateTimeEditor;
		}

		protected override void InitializeStrings()
		{
			// The label and title change only when the string resources are loaded; otherwise the
			// designer text stays.
			if (SR.IsInitialized)
			{
				ultraLabel1.Text = SR.GetString("GO_TO_DATE_LABEL");
				Text = SR.GetString("GO_TO_DATE");
			}
		}

		#region Event Handlers

		/// <summary>
		/// ShowDialog returns the button's designer-set DialogResult of OK, so this handler only
		/// needs to close the form.
		/// </summary>
		private void ultraButtonOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ultraButtonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void FormGoToDate_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so these keys reach the form before the focused editor does. F1
			// returns early so that it never also closes the form.
			if (e.KeyCode == Keys.F1)
			{
				Utilities.ShowHelp(this, "gotodatewindow.html");
				return;
			}
			if (e.KeyCode == Keys.Escape)
				Close();
		}

		private void FormGoToDate_VisibleChanged(object sender, EventArgs e)
		{
			try
			{
				// Selects all of the editor's text so typing replaces the date. Any error from
				// SelectAll is ignored.
				ultraDateTimeEditor.SelectAll();
			}
			catch
			{
			}
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Handlers are detached first, ignoring any error. The components are disposed only
			// when disposing is true.
			try
			{
				ultraButtonOK.Click -= new System.EventHandler(ultraButtonOK_Click);
				ultraButtonCancel.Click -= new System.EventHandler(ultraButtonCancel_Click);
				VisibleChanged -= new EventHandler(FormGoToDate_VisibleChanged);
				KeyDown -= new KeyEventHandler(FormGoToDate_KeyDown);
			}
			catch
			{
			}

			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraDateTimeEditor = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
			this.ultraGroupBoxMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBoxMain
			// 
			this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
			this.ultraGroupBoxMain.Controls.Add(this.ultraDateTimeEditor);
			this.ultraGroupBoxMain.Controls.Add(this.ultraLabel1);
			this.ultraGroupBoxMain.Controls.Add(this.ultraButtonOK);
			this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
			this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
			this.ultraGroupBoxMain.Size = new System.Drawing.Size(258, 89);
			this.ultraGroupBoxMain.TabIndex = 0;
			// 
			// ultraDateTimeEditor
			// 
			this.ultraDateTimeEditor.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
			this.ultraDateTimeEditor.Location = new System.Drawing.Point(105, 8);
			this.ultraDateTimeEditor.Name = "ultraDateTimeEditor";
			this.ultraDateTimeEditor.Nullable = false;
			this.ultraDateTimeEditor.PromptChar = ' ';
			this.ultraDateTimeEditor.Size = new System.Drawing.Size(144, 21);
			this.ultraDateTimeEditor.TabIndex = 0;
			this.ultraDateTimeEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
			// 
			// ultraLabel1
			// 
			appearance12.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Appearance = appearance12;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(12, 12);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(60, 14);
			this.ultraLabel1.TabIndex = 4;
			this.ultraLabel1.Text = "&Go to date:";
			// 
			// ultraButtonOK
			// 
			this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonOK.Location = new System.Drawing.Point(70, 51);
			this.ultraButtonOK.Name = "ultraButtonOK";
			this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonOK.TabIndex = 2;
			this.ultraButtonOK.Text = "OK";
			this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
			// 
			// ultraButtonCancel
			// 
			this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButtonCancel.Location = new System.Drawing.Point(161, 51);
			this.ultraButtonCancel.Name = "ultraButtonCancel";
			this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonCancel.TabIndex = 3;
			this.ultraButtonCancel.Text = "Cancel";
			this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
			// 
			// FormGoToDate
			// 
			this.AcceptButton = this.ultraButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(258, 89);
			this.Controls.Add(this.ultraGroupBoxMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormGoToDate";
			this.ShowInTaskbar = false;
			this.Text = "Go To Date";
			this.VisibleChanged += new System.EventHandler(this.FormGoToDate_VisibleChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormGoToDate_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
			this.ultraGroupBoxMain.ResumeLayout(false);
			this.ultraGroupBoxMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
