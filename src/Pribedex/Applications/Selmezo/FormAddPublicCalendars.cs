/*
 * Hosts a ControlAddPublicCalendars in a dialog with Help and Close buttons. The constructor
 * builds the layout, applies localized captions, then hands the calendar info and synchronizer to
 * the embedded control, and UpdateCalendarList forwards to it. F1 and Escape reach the form before
 * its child controls because KeyPreview is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo {
    using Infragistics.Win.SupportDialogs;
    using Microsoft.Win32;
    using System.Data;
    using Pribedex.Applications.Selmezo.Data;
    using Pribedex.Applications.Selmezo;
    using ResourceLibrary = Pribedex.Applications.Selmezo.SR;

    public class FormAddPublicCalendars : LocalizableForm {
        #region Member_Variables

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxBottom;
        private Pribedex.Applications.Selmezo.ControlAddPublicCalendars controlAddPublicCalendars1;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        private Infragistics.Win.Misc.UltraButton ultraButtonClose;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain; 

        #endregion

        /// <summary>
        /// InitializeComponent must run first, since InitializeStrings and the assignments below
        /// use the controls it creates.
        /// </summary>
        public FormAddPublicCalendars(Infragistics.Win.UltraWinSchedule.UltraCalendarInfo calendarInfo, CalendarSynchronizer synchronizer) {
            InitializeComponent();
            InitializeStrings();
            ShowInTaskbar = false;

            controlAddPublicCalendars1.CalendarInfo = calendarInfo;
            controlAddPublicCalendars1.Synchronizer = synchronizer;
        }

        protected override void InitializeStrings() {
            // When resources are not initialized, the English captions set in InitializeComponent
            // stay in place.
            if (SR.IsInitialized) {
                Text = ResourceLibrary.GetString("ADD_PUBLIC_CALENDARS");
                ultraButtonClose.Text = ResourceLibrary.GetString("CLOSE");
                ultraButtonHelp.Text = ResourceLibrary.GetString("HELP");
            }
        }

        public void UpdateCalendarList() {
            controlAddPublicCalendars1.UpdateCalendarList();
        }

        private void ultraButtonHelp_Click(object sender, System.EventArgs e) {
            Utilities.ShowHelp(this, "addpubliccalendar.html");
        }

        /// <summary>
        /// The Close button also carries DialogResult.OK, so a caller using ShowDialog gets OK
        /// back.
        /// </summary>
        private void ultraButtonClose_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// F1 reuses the Help button handler, and Escape closes the form just as the Close button
        /// does.
        /// </summary>
        private void FormAddPublicCalendars_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F1) {
                ultraButtonHelp_Click(this, e);
            }
            else if (e.KeyCode == Keys.Escape) {
                Close();
            }
        }

        protected override void Dispose( bool disposing ) {
            // Detaching is wrapped in an empty catch so that any exception here cannot stop the
            // component and base disposal below.
            try {
                ultraButtonHelp.Click -= new System.EventHandler(ultraButtonHelp_Click);
                ultraButtonClose.Click -= new EventHandler(ultraButtonClose_Click);
                KeyDown -= new KeyEventHandler(FormAddPublicCalendars_KeyDown);
            }
            catch { }
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ultraGroupBoxBottom = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.controlAddPublicCalendars1 = new Pribedex.Applications.Selmezo.ControlAddPublicCalendars();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBoxBottom)).BeginInit();
            ultraGroupBoxBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBoxBottom
            // 
            ultraGroupBoxBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            ultraGroupBoxBottom.Controls.Add(this.ultraButtonHelp);
            ultraGroupBoxBottom.Controls.Add(this.ultraButtonClose);
            ultraGroupBoxBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            ultraGroupBoxBottom.Location = new System.Drawing.Point(0, 512);
            ultraGroupBoxBottom.Name = "ultraGroupBoxBottom";
            ultraGroupBoxBottom.Size = new System.Drawing.Size(804, 48);
            ultraGroupBoxBottom.TabIndex = 0;
            // 
            // ultraButtonHelp
            // 
            this.ultraButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonHelp.Location = new System.Drawing.Point(12, 10);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 2;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // ultraButtonClose
            // 
            this.ultraButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonClose.Location = new System.Drawing.Point(707, 10);
            this.ultraButtonClose.Name = "ultraButtonClose";
            this.ultraButtonClose.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonClose.TabIndex = 0;
            this.ultraButtonClose.Text = "Close";
            this.ultraButtonClose.Click += new System.EventHandler(this.ultraButtonClose_Click);
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBoxMain.Controls.Add(this.controlAddPublicCalendars1);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(804, 512);
            this.ultraGroupBoxMain.TabIndex = 2;
            // 
            // controlAddPublicCalendars1
            // 
            this.controlAddPublicCalendars1.BackColor = System.Drawing.Color.Transparent;
            this.controlAddPublicCalendars1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlAddPublicCalendars1.Location = new System.Drawing.Point(1, 0);
            this.controlAddPublicCalendars1.Name = "controlAddPublicCalendars1";
            this.controlAddPublicCalendars1.Size = new System.Drawing.Size(802, 511);
            this.controlAddPublicCalendars1.TabIndex = 1;
            // 
            // FormAddPublicCalendars
            // 
            this.AcceptButton = this.ultraButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(804, 560);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.Controls.Add(ultraGroupBoxBottom);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FormAddPublicCalendars";
            this.ShowIcon = false;
            this.Text = "Add Public Calendars";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAddPublicCalendars_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBoxBottom)).EndInit();
            ultraGroupBoxBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
