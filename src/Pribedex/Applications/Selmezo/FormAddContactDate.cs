/*
 * Asks for one date for a contact's birthday or anniversary, where the type only changes the
 * title. The constructor stores the type, builds the controls, sets the texts, then opens the
 * editor on today with focus on it. On load the editor is placed beside the label. When the form
 * becomes visible the date is selected so typing replaces it. Escape and Cancel end with Cancel,
 * and OK ends with OK. The caller reads Date after ShowDialog returns.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win;
using Infragistics.Win.Misc;

using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Dialog that asks for one date; the caller reads Date once it closes. The OK button's
	/// DialogResult property makes closing through it return OK.
	/// </summary>
	public class FormAddContactDate : LocalizableForm
	{
		/// <summary>
		/// Only picks which localized title InitializeStrings sets.
		/// </summary>
		public enum DateType
		{
			Birthday,
			Anniversary
		}

		DateType m_dateType;

        /// <summary>
        /// The editor is not nullable, so this always holds a date.
        /// </summary>
        public DateTime Date
        {
            get 
            {
                return this.ultraDateTimeEditor.DateTime;
            }
        }

		public FormAddContactDate(DateType type)
		{
			// Must be set before InitializeStrings, whose switch reads it to pick the title.
			m_dateType = type;

			InitializeComponent();
			// Runs after InitializeComponent because it writes into the controls created there.
			InitializeStrings();
            // Overrides the fixed date the designer assigns, so the dialog opens on today.
            this.ultraDateTimeEditor.Value = DateTime.Today;
            // Focus starts in the editor, so keys go to the date at once.
            this.ActiveControl = this.ultraDateTimeEditor;
		}

        protected override void InitializeStrings()
        {
            // Without loaded strings the designer texts stay, and the designer title is the
            // birthday caption for either type.
            if (SR.IsInitialized)
            {
                this.ultraLabel1.Text = SR.GetString("DATE_LABEL");
                this.ultraButtonOK.Text = SR.GetString("OK");
                this.ultraButtonCancel.Text = SR.GetString("CANCEL");

                // Both enum values are covered, so there is no default branch.
                switch (m_dateType)
                {
                    case DateType.Birthday:
                        this.Text = SR.GetString("ADD_BIRTHDAY_TO_CALENDAR");
                        break;

                    case DateType.Anniversary:
                        this.Text = SR.GetString("ADD_ANNIVERSARY_TO_CALENDAR");
                        break;
                }
            }
        }

        /// <summary>
        /// The OK button's DialogResult is OK, so closing here ends ShowDialog with OK.
        /// </summary>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            this.Close();
		}

		private void ultraButtonCancel_Click(object sender, EventArgs e)
		{
            this.Close();
		}

		private void FormGoToDate_KeyDown(object sender, KeyEventArgs e)
		{
			// F1 opens the contact editor help page over this dialog.
			if (e.KeyCode == Keys.F1)
			{
                Utilities.ShowHelp(this, "contacteditor.html");
			}
		}

		private void FormAddContactDate_VisibleChanged(object sender, EventArgs e)
		{
			try
			{
				// Selecting the whole date lets typing replace it. Failures are ignored.
				this.ultraDateTimeEditor.SelectAll();
			}
			catch {}
		}

		private void FormAddContactDate_Load(object sender, EventArgs e)
		{
			try
			{
				// The label autosizes to its localized text, so the editor is placed 4 px after
				// wherever the label ends.
				this.ultraDateTimeEditor.Left = this.ultraLabel1.Right + 4;
			}
			catch {}
		}

		private void FormAddContactDate_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so the form sees Escape before the focused control does.
			if(e.KeyCode == Keys.Escape) 
			{
				// The form has no CancelButton, so the result is set here before closing.
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}		
		#region Dispose
		protected override void Dispose( bool disposing )
		{
			// Failures while unhooking are ignored so the disposal below still runs.
			try
			{
				this.ultraButtonOK.Click -= new System.EventHandler(this.ultraButtonOK_Click);
				this.ultraButtonCancel.Click -= new System.EventHandler(this.ultraButtonCancel_Click);
				this.VisibleChanged -= new System.EventHandler(this.FormAddContactDate_VisibleChanged);
				this.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.FormGoToDate_KeyDown);
			}
			catch {}

			// components is never assigned in InitializeComponent, so the null check keeps this
			// from throwing.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Always runs, whether disposing is true or false.
			base.Dispose( disposing );
		}
		#endregion
		#region Designer generated code

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor;
        private UltraLabel ultraLabel1;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraDateTimeEditor = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK.Location = new System.Drawing.Point(69, 76);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonOK.TabIndex = 2;
            this.ultraButtonOK.Text = "OK";
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RaisedInner;
            this.ultraGroupBoxMain.Controls.Add(this.ultraDateTimeEditor);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabel1);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonOK);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(314, 114);
            this.ultraGroupBoxMain.TabIndex = 0;
            // 
            // ultraDateTimeEditor
            // 
            this.ultraDateTimeEditor.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.ultraDateTimeEditor.DateTime = new System.DateTime(2015, 12, 9, 0, 0, 0, 0);
            this.ultraDateTimeEditor.Location = new System.Drawing.Point(49, 21);
            this.ultraDateTimeEditor.Name = "ultraDateTimeEditor";
            this.ultraDateTimeEditor.Nullable = false;
            this.ultraDateTimeEditor.PromptChar = ' ';
            this.ultraDateTimeEditor.Size = new System.Drawing.Size(144, 21);
            this.ultraDateTimeEditor.TabIndex = 0;
            this.ultraDateTimeEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraDateTimeEditor.Value = new System.DateTime(2015, 12, 9, 0, 0, 0, 0);
            // 
            // ultraLabel1
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 25);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "Date:";
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(160, 76);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel.TabIndex = 3;
            this.ultraButtonCancel.Text = "Cancel";
            this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
            // 
            // FormAddContactDate
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(314, 114);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddContactDate";
            this.ShowInTaskbar = false;
            this.Text = "Add Birthday to Calendar";
            this.Load += new System.EventHandler(this.FormAddContactDate_Load);
            this.VisibleChanged += new System.EventHandler(this.FormAddContactDate_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAddContactDate_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ultraGroupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
