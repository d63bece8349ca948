/*
 * Edits one note appointment through a formatted text area for its details and a bottom strip
 * holding a pin-to-date checkbox and a date picker. The Note setter loads the controls from the
 * appointment, and callers read the edits back through FormattedText, PinToDate and Date; the
 * control never writes to the appointment itself. While values are being loaded the m_initialized
 * flag is cleared, so each of the three child change handlers raises Changed only for edits made
 * after loading.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo.GUI_Layer.Controls
{
	public class ControlNoteEditor : LocalizableControl 
	{
		Infragistics.Win.UltraWinSchedule.Appointment m_note;
        /// <summary>
        /// False while the constructor or the Note setter fills the controls; every change handler
        /// checks it before raising Changed.
        /// </summary>
        private bool m_initialized;

		/// <summary>
		/// Raised with null event args when the text, the pin checkbox or the date changes after
		/// loading.
		/// </summary>
		public event EventHandler Changed;

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Use base design pattern")]
		public bool ReadOnly 
		{
			get
			{
				return this.controlFormattedTextEditor.ReadOnly;
			}
			// Locks the pin checkbox and the date picker along with the text, so a read-only note
			// cannot be re-pinned either.
			set
			{
				this.controlFormattedTextEditor.ReadOnly = value;
				this.ultraCheckEditorPinToDate.Enabled = !value;
				this.ultraCalendarComboDate.Enabled = !value;
			}
		}

		public Infragistics.Win.UltraWinSchedule.Appointment Note
		{
			set
			{
                // Cleared first so that loading the text, checkbox and date below raises no
                // Changed. A null value fails no later than the StartDateTime read.
                m_initialized = false;
				this.m_note = value;

                Pribedex.Applications.Selmezo.Data.NoteData note = Utilities.GetNoteData(this.m_note);

				this.controlFormattedTextEditor.Text = note.Details;

				// A start time in year 1, which is the default DateTime, means the note is
				// unpinned. In that case the picker shows today, so pinning the note later starts
				// from a real date.
				if( this.m_note.StartDateTime.Year != 1 )
				{
					this.ultraCheckEditorPinToDate.Checked = true;
					this.ultraCalendarComboDate.Value = this.m_note.StartDateTime;
				}
				else
				{
					this.ultraCheckEditorPinToDate.Checked = false;
					this.ultraCalendarComboDate.Value = System.DateTime.Today;
				}
                m_initialized = true;
			}
		}

		public string FormattedText
		{
			get
			{
				return this.controlFormattedTextEditor.Text;
			}
		}

		public bool PinToDate
		{
			get
			{
				return this.ultraCheckEditorPinToDate.Checked;
			}
			set
			{
				this.ultraCheckEditorPinToDate.Checked = value;
			}
		}

		public System.DateTime Date
		{
			get
			{
				// The cast needs Value to hold a DateTime, which the constructor ensures by
				// replacing the designer's empty-string value with today.
				return (System.DateTime)this.ultraCalendarComboDate.Value;
			}
		}

		public ControlNoteEditor()
		{
            m_initialized = false;
			InitializeComponent();
			InitializeStrings();
            // Must come after InitializeComponent, which leaves Value as an empty string that the
            // Date getter could not cast.
            this.ultraCalendarComboDate.Value = DateTime.Today;
            this.m_initialized = true;
		}

		public void EnterEditMode()
		{
			this.controlFormattedTextEditor.EnterEditMode();
		}

		protected override void InitializeStrings()
		{
			// If SR is not loaded, the designer's label stays in place.
			if (SR.IsInitialized)
			{
				this.ultraCheckEditorPinToDate.Text = SR.GetString("PIN_TO_DATE_LABEL");
			}
		}

        private void ultraCheckEditorPinToDate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The picker is usable only while the note is pinned and the editor is not
                // read-only.
                this.ultraCalendarComboDate.Enabled = this.ultraCheckEditorPinToDate.Checked && !this.ReadOnly;
                if (m_initialized && Changed != null)
                {
                    Changed(this, null);
                }
            }
            catch (Exception exc)
            {
                // Errors are shown to the user here instead of escaping the event handler.
                ErrorHandler.DisplayError(exc);
            }
        }

        private void controlFormattedTextEditor_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_initialized && Changed != null)
                {
                    Changed(this, null);
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

		void ultraCalendarComboDate_ValueChanged(object sender, EventArgs e)
		{
            try
            {
                if (m_initialized && Changed != null)
                {
                    Changed(this, null);
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
		}

		private void ControlNoteEditor_Load(object sender, EventArgs e)
		{
            try
            {
                // The checkbox auto-sizes to fit its label, which may be translated, so the picker
                // is moved to 4 pixels past the checkbox's right edge. With the designer's x of 10
                // and width of 86, the picker lands at 100.
                this.ultraCalendarComboDate.Left = this.ultraCheckEditorPinToDate.Right + 4;
            }
            catch (Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
		}

        protected override void Dispose(bool disposing)
        {
            // The handler removal sits inside an empty catch, so a failure there does not stop the
            // components and the base control from being disposed.
            try
            {
                this.ultraCalendarComboDate.ValueChanged -= new System.EventHandler(this.ultraCalendarComboDate_ValueChanged);
                this.ultraCheckEditorPinToDate.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorPinToDate_CheckedChanged);
                this.controlFormattedTextEditor.ValueChanged -= new System.EventHandler(this.controlFormattedTextEditor_ValueChanged);
                this.Load -= new System.EventHandler(this.ControlNoteEditor_Load);
            }
            catch { }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraCalendarComboDate = new Pribedex.Applications.Selmezo.ControlCalendarCombo();
            this.ultraCheckEditorPinToDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.controlFormattedTextEditor = new Pribedex.Applications.Selmezo.ControlFormattedTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorPinToDate)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraCalendarComboDate
            // 
            this.ultraCalendarComboDate.DateButtons.Add(dateButton1);
            this.ultraCalendarComboDate.Location = new System.Drawing.Point(125, 3);
            this.ultraCalendarComboDate.MaximumSize = new System.Drawing.Size(89, 21);
            this.ultraCalendarComboDate.Name = "ultraCalendarComboDate";
            this.ultraCalendarComboDate.NonAutoSizeHeight = 21;
            this.ultraCalendarComboDate.Size = new System.Drawing.Size(89, 21);
            this.ultraCalendarComboDate.TabIndex = 1;
            this.ultraCalendarComboDate.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraCalendarComboDate.Value = "";
            this.ultraCalendarComboDate.ValueChanged += new System.EventHandler(this.ultraCalendarComboDate_ValueChanged);
            // 
            // ultraCheckEditorPinToDate
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorPinToDate.Appearance = appearance1;
            this.ultraCheckEditorPinToDate.AutoSize = true;
            this.ultraCheckEditorPinToDate.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorPinToDate.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorPinToDate.Checked = true;
            this.ultraCheckEditorPinToDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditorPinToDate.Location = new System.Drawing.Point(10, 4);
            this.ultraCheckEditorPinToDate.Name = "ultraCheckEditorPinToDate";
            this.ultraCheckEditorPinToDate.Size = new System.Drawing.Size(86, 17);
            this.ultraCheckEditorPinToDate.TabIndex = 0;
            this.ultraCheckEditorPinToDate.Text = "&Pin to date:";
            this.ultraCheckEditorPinToDate.UseMnemonics = true;
            this.ultraCheckEditorPinToDate.CheckedChanged += new System.EventHandler(this.ultraCheckEditorPinToDate_CheckedChanged);
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.Transparent;
            this.panelBottom.Controls.Add(this.ultraCalendarComboDate);
            this.panelBottom.Controls.Add(this.ultraCheckEditorPinToDate);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 433);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(622, 27);
            this.panelBottom.TabIndex = 1;
            // 
            // controlFormattedTextEditor
            // 
            this.controlFormattedTextEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlFormattedTextEditor.Location = new System.Drawing.Point(0, 0);
            this.controlFormattedTextEditor.Name = "controlFormattedTextEditor";
            this.controlFormattedTextEditor.ReadOnly = false;
            this.controlFormattedTextEditor.Size = new System.Drawing.Size(622, 433);
            this.controlFormattedTextEditor.TabIndex = 0;
            this.controlFormattedTextEditor.ValueChanged += new System.EventHandler(this.controlFormattedTextEditor_ValueChanged);
            // 
            // ControlNoteEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.controlFormattedTextEditor);
            this.Controls.Add(this.panelBottom);
            this.Name = "ControlNoteEditor";
            this.Size = new System.Drawing.Size(622, 460);
            this.Load += new System.EventHandler(this.ControlNoteEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorPinToDate)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components;
		private Pribedex.Applications.Selmezo.ControlFormattedTextEditor controlFormattedTextEditor;
		/// <summary>
		/// Holds the pin date; it is enabled only while the note is pinned and editable.
		/// </summary>
		private Pribedex.Applications.Selmezo.ControlCalendarCombo ultraCalendarComboDate;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorPinToDate;
		private System.Windows.Forms.Panel panelBottom;

    }
}
