/*
 * A wizard page that shows an upgrade message, a list of thirteen feature entries and an Upgrade
 * button. The constructor first builds the designer layout and then swaps the design-time texts
 * for localized strings. That swap only happens when the string table reports it is initialized;
 * otherwise the designer and resource texts stay. Clicking the button opens a modal upgrade dialog
 * and disposes it afterwards. Dispose detaches the click handler before it releases the designer
 * components.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.DataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.FormattedLinkLabel;


namespace Pribedex.Applications.Selmezo
{
	public class ControlWizardUpgrade : LocalizableControl
	{
		#region Local Variables

		/// <summary>
		/// Static, so every instance shares one value, and assigning MainForm on any page replaces
		/// it for all of them.
		/// </summary>
		private static FormMain m_mainForm;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBoxLeft;
		private UltraFormattedLinkLabel ultraFormattedLinkLabel1;
		private UltraLabel ultraLabelInfo1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel19;
		private System.Windows.Forms.Panel panel1;
		private UltraLabel ultraLabelUpgradeInfo;
		private UltraButton ultraButtonUpgrade;

		#endregion

        /// <summary>
        /// Write-only; callers can set the shared form but cannot read it back through this
        /// property.
        /// </summary>
        public FormMain MainForm
        {
            set
            {
                m_mainForm = value;
            }
        }

        public ControlWizardUpgrade()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because it writes into controls that
			// InitializeComponent creates; in the reverse order those fields would still be null.
			InitializeStrings();
            
        }
        protected override void InitializeStrings()
        {
            // When the string table is not ready, nothing here runs, and the label keeps the
            // resource markup that InitializeComponent assigned.
            if (SR.IsInitialized)
            {
                ultraLabelInfo1.Text = SR.GetString("WIZARD_UPGRADE_INFO");
                ultraButtonUpgrade.Text = SR.GetString("UPGRADE");
                ultraLabelUpgradeInfo.Text = SR.GetString("YOU_CAN_UPGRADE_TO_A_FULLY_FUNCTIONAL_TRIAL_VERSION");

                // Each entry is an anchor around the summary string, a line break, the details
                // string, then two breaks as a gap before the next entry. The resource keys run
                // from _1 to _13 in step with the thirteen appends.
                StringBuilder s = new StringBuilder();
                s.Append("<a href=\"http://www.calendar-product.example/help/publishcalendarwindow.html\">" + SR.GetString("WIZARD_UPGRADE_FEATURES_SUMMARY_1") + "</a><br/>" + SR.GetString("WIZARD_UPGRADE_FEATURES_DETAILS_1") + "<br/><br/>");
                s.Append("<a href=\"http://www.calendar-product.example/help/exportcalendarwindow.html\">" + SR.GetString("WIZARD_UPGRADE_FEATURES_SUMMARY_2") + "</a><br/>" + SR.GetString("WIZARD_UPGRADE_FEATURES_DETAILS_2") + "<br/><br/>");
                s.Append("<a href=\"http://www.calendar-product.example/help/showpopupreminder.html\">" + SR.GetString("WIZARD_UPGRADE_FEATURES_SUMMARY_3") + "</a><br/>" + SR.GetString("WIZARD_UPGRADE_FEATURES_DETAILS_3") + "<br/><br/>");
                s.Append("<a href=\"http://www.calendar-product.example/help/eventactions.html\">" + SR.GetString("WIZARD_UPGRADE_FEATURES_SUMMARY_4") + "</a><br/>" + SR.GetString("WIZARD_UPGRADE_FEATURES_DETAILS_4") + "<br/><br/>");
                s.Append("<a href=\"http://www.calendar-product.example/help/eventeditorwindow.html\">" + SR.GetString("WIZARD_UPGRADE_FEATURES_SUMMARY_5") + "</a><br/>" + SR.GetString("WIZARD_UPGRADE_FEATURES_DETAILS_5") + "<br/><br/>");
                s.Append("<a href=\"http://www.calendar-product.example/help/eventlist.html\">" + SR.GetString("WIZARD_UPGRADE_FEATURES_SUMMARY_6") + "</a><br/>" + SR.GetString("WIZARD_UPGRADE_FEATURES_DETAILS_6") + "<br/><br/>");
                s.Append("<a href=\"http://www.calendar-product.example/help/mainwindow.html\">" + SR.GetString("WIZARD_UPGRADE_FEATURES_SUMMARY_7") + "</a><br/>" + SR.GetString("WIZARD_UPGRADE_FEATURES_DETAILS_7") + "<br/><br/>");
                s.Append("<a href=\"http://www.calendar-product.example/help/eventappearance.html\">" + SR.GetString("WIZARD_UPGRADE_FEATURES_SUMMARY_8") + "</a><br/>" + SR.GetString("WIZARD_UPGRADE_FEATURES_DETAILS_8") + "<br/><br/>");
                s.Append("<a href=\"http://www.calendar-product.example/help/calendarpropertieseditor.html\">" + SR.GetString("WIZARD_UPGRADE_FEATURES_SUMMARY_9") + "</a><br/>" + SR.GetString("WIZARD_UPGRADE_FEATURES_DETAILS_9") + "<br/><br/>");
                s.Append("<a href=\"http://www.calendar-product.example/help/printpreviewwindow.html\">" + SR.GetString("WIZARD_UPGRADE_FEATURES_SUMMARY_10") + "</a><br/>" + SR.GetString("WIZARD_UPGRADE_FEATURES_DETAILS_10") + "<br/><br/>");
                s.Append("<a href=\"http://www.calendar-product.example/help/showdesktopalert.html\">" + SR.GetString("WIZARD_UPGRADE_FEATURES_SUMMARY_11") + "</a><br/>" + SR.GetString("WIZARD_UPGRADE_FEATURES_DETAILS_11") + "<br/><br/>");
                s.Append("<a href=\"http://www.calendar-product.example/help/runprogram.html\">" + SR.GetString("WIZARD_UPGRADE_FEATURES_SUMMARY_12") + "</a><br/>" + SR.GetString("WIZARD_UPGRADE_FEATURES_DETAILS_12") + "<br/><br/>");
                s.Append("<a href=\"http://www.calendar-product.example/index.php?page=support\">"+SR.GetString("WIZARD_UPGRADE_FEATURES_SUMMARY_13") + "</a><br/>" + SR.GetString("WIZARD_UPGRADE_FEATURES_DETAILS_13") + "<br/><br/>");
                // Assigning Value replaces the whole markup set in InitializeComponent, so the
                // label shows the localized list rather than the design-time one.
                this.ultraFormattedLinkLabel1.Value = s.ToString();
            }
        }

        private void ultraButtonUpgrade_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is owned by Utilities.MainForm, not by the form stored in m_mainForm,
                // and it opens in the TO_PRO upgrade mode.
                FormAboutLite f = new FormAboutLite(Utilities.MainForm, FormAboutLite.UpgradeType.TO_PRO);
                f.ShowDialog(this);
                // ShowDialog blocks until the dialog closes. A form shown modally is not disposed
                // when it closes, so it is released explicitly here.
                f.Dispose();
            }
            catch (System.Exception ex)
            {
                // Reporting the exception here keeps a failure in the dialog from escaping the
                // click event.
                ErrorHandler.DisplayError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // The empty catch lets Dispose go on to release components and call the base class
                // even if removing the handler throws.
                this.ultraButtonUpgrade.Click -= new EventHandler(ultraButtonUpgrade_Click);
            }
            catch { }

            // Components are released only on an explicit Dispose, not during finalization, while
            // the base call runs in both cases.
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlWizardUpgrade));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraFormattedLinkLabel1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraLabelInfo1 = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabelUpgradeInfo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonUpgrade = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraFormattedLinkLabel1
            // 
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.ItalicAsString = "False";
            appearance1.FontData.Name = "Microsoft Sans Serif";
            appearance1.FontData.SizeInPoints = 8.25F;
            appearance1.FontData.StrikeoutAsString = "False";
            appearance1.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel1.Appearance = appearance1;
            this.ultraFormattedLinkLabel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraFormattedLinkLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraFormattedLinkLabel1.Location = new System.Drawing.Point(108, 79);
            this.ultraFormattedLinkLabel1.Name = "ultraFormattedLinkLabel1";
            this.ultraFormattedLinkLabel1.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
            this.ultraFormattedLinkLabel1.Size = new System.Drawing.Size(626, 320);
            this.ultraFormattedLinkLabel1.TabIndex = 4;
            this.ultraFormattedLinkLabel1.TabStop = true;
            this.ultraFormattedLinkLabel1.Value = resources.GetString("ultraFormattedLinkLabel1.Value");
            // 
            // ultraLabelInfo1
            // 
            this.ultraLabelInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabelInfo1.Location = new System.Drawing.Point(108, 6);
            this.ultraLabelInfo1.Name = "ultraLabelInfo1";
            this.ultraLabelInfo1.Size = new System.Drawing.Size(626, 73);
            this.ultraLabelInfo1.TabIndex = 2;
            this.ultraLabelInfo1.Text = resources.GetString("ultraLabelInfo1.Text");
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxLeft.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.wizard_side;
            this.pictureBoxLeft.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(100, 441);
            this.pictureBoxLeft.TabIndex = 16;
            this.pictureBoxLeft.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(108, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(626, 6);
            this.panel3.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(100, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(8, 441);
            this.panel2.TabIndex = 0;
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.Transparent;
            this.panel19.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel19.Location = new System.Drawing.Point(734, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(8, 441);
            this.panel19.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.ultraLabelUpgradeInfo);
            this.panel1.Controls.Add(this.ultraButtonUpgrade);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(108, 399);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(626, 42);
            this.panel1.TabIndex = 5;
            // 
            // ultraLabelUpgradeInfo
            // 
            this.ultraLabelUpgradeInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabelUpgradeInfo.Appearance = appearance2;
            this.ultraLabelUpgradeInfo.Location = new System.Drawing.Point(151, 3);
            this.ultraLabelUpgradeInfo.Name = "ultraLabelUpgradeInfo";
            this.ultraLabelUpgradeInfo.Size = new System.Drawing.Size(469, 36);
            this.ultraLabelUpgradeInfo.TabIndex = 1;
            this.ultraLabelUpgradeInfo.Text = "You can upgrade to a fully functional trial.";
            // 
            // ultraButtonUpgrade
            // 
            appearance3.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.upgrade;
            this.ultraButtonUpgrade.Appearance = appearance3;
            this.ultraButtonUpgrade.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraButtonUpgrade.Location = new System.Drawing.Point(6, 4);
            this.ultraButtonUpgrade.Name = "ultraButtonUpgrade";
            this.ultraButtonUpgrade.Size = new System.Drawing.Size(139, 35);
            this.ultraButtonUpgrade.TabIndex = 0;
            this.ultraButtonUpgrade.Text = "Upgrade";
            this.ultraButtonUpgrade.Click += new System.EventHandler(this.ultraButtonUpgrade_Click);
            // 
            // ControlWizardUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraFormattedLinkLabel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraLabelInfo1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel19);
            this.Controls.Add(this.pictureBoxLeft);
            this.Name = "ControlWizardUpgrade";
            this.Size = new System.Drawing.Size(742, 441);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
