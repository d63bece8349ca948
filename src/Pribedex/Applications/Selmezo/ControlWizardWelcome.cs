/*
 * A first wizard page that introduces the setup steps as bullet labels beside a side image. The
 * constructor builds the layout, then localizes the texts when the string table is ready, and
 * finally hides topics 4 to 7. This leaves only the topic 2 and 3 bullets showing.
 */
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.DataSource;
using Infragistics.Win.UltraWinEditors;



namespace Pribedex.Applications.Selmezo
{
	public class ControlWizardWelcome : LocalizableControl
	{
		#region Local Variables

		private System.ComponentModel.IContainer components;
		private UltraLabel ultraLabelInfo1;
		private UltraLabel ultraLabelInfo2;
		private UltraLabel ultraLabelInfo3;
		private UltraLabel ultraLabelTopic3;
		private UltraLabel ultraLabelTopic4;
		private UltraLabel ultraLabelTopic5;
		private UltraLabel ultraLabelTopic6;
		private System.Windows.Forms.PictureBox pictureBoxLeft;
        private UltraLabel ultraLabelTopic2;
		private UltraLabel ultraLabelTopic7;

		#endregion

		public ControlWizardWelcome()
		{
			InitializeComponent();
			InitializeStrings();

			// The hidden labels still receive their localized text. They sit at y 141 to 192,
			// below topic 2 at 107 and topic 3 at 124, so hiding them leaves no gap in the list.
			ultraLabelTopic4.Visible = false;
			ultraLabelTopic5.Visible = false;
			ultraLabelTopic6.Visible = false;
			ultraLabelTopic7.Visible = false;
		}
        protected override void InitializeStrings()
        {
            // The keys do not follow the label numbers: ultraLabelTopic2 reads INFO_7,
            // ultraLabelTopic7 reads INFO_8 and ultraLabelInfo2 reads INFO_10.
            if (SR.IsInitialized)
            {
                ultraLabelInfo1.Text = SR.GetString("WIZARD_WELCOME_LITE_INFO_1");
                ultraLabelInfo2.Text = SR.GetString("WIZARD_WELCOME_INFO_10");
                ultraLabelInfo3.Text = SR.GetString("WIZARD_WELCOME_INFO_2");
                ultraLabelTopic3.Text = SR.GetString("WIZARD_WELCOME_INFO_3");
                ultraLabelTopic4.Text = SR.GetString("WIZARD_WELCOME_INFO_4");
                ultraLabelTopic5.Text = SR.GetString("WIZARD_WELCOME_INFO_5");
                ultraLabelTopic6.Text = SR.GetString("WIZARD_WELCOME_INFO_6");
                ultraLabelTopic2.Text = SR.GetString("WIZARD_WELCOME_INFO_7");
                ultraLabelTopic7.Text = SR.GetString("WIZARD_WELCOME_INFO_8");
            }
        }

		protected override void Dispose(bool disposing)
		{
			// Components are released only when disposing is true, and the base class is called
			// either way.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlWizardWelcome));
            this.ultraLabelInfo1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelInfo2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelInfo3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelTopic3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelTopic4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelTopic5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelTopic6 = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.ultraLabelTopic2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelTopic7 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelInfo1
            // 
            this.ultraLabelInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabelInfo1.Location = new System.Drawing.Point(106, 10);
            this.ultraLabelInfo1.Name = "ultraLabelInfo1";
            this.ultraLabelInfo1.Size = new System.Drawing.Size(633, 28);
            this.ultraLabelInfo1.TabIndex = 0;
            this.ultraLabelInfo1.Text = "This wizard will guide you through the steps of setting up SelmeZo for initial" +
                " use.";
            // 
            // ultraLabelInfo2
            // 
            this.ultraLabelInfo2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabelInfo2.Location = new System.Drawing.Point(106, 34);
            this.ultraLabelInfo2.Name = "ultraLabelInfo2";
            this.ultraLabelInfo2.Size = new System.Drawing.Size(633, 39);
            this.ultraLabelInfo2.TabIndex = 1;
            this.ultraLabelInfo2.Text = resources.GetString("ultraLabelInfo2.Text");
            // 
            // ultraLabelInfo3
            // 
            this.ultraLabelInfo3.AutoSize = true;
            this.ultraLabelInfo3.Location = new System.Drawing.Point(106, 85);
            this.ultraLabelInfo3.Name = "ultraLabelInfo3";
            this.ultraLabelInfo3.Size = new System.Drawing.Size(528, 14);
            this.ultraLabelInfo3.TabIndex = 2;
            this.ultraLabelInfo3.Text = "Click the Next button if you are ready to proceed.  The wizard will guide you thr" +
                "ough the following steps...";
            // 
            // ultraLabelTopic3
            // 
            this.ultraLabelTopic3.AutoSize = true;
            this.ultraLabelTopic3.Location = new System.Drawing.Point(116, 124);
            this.ultraLabelTopic3.Name = "ultraLabelTopic3";
            this.ultraLabelTopic3.Size = new System.Drawing.Size(247, 14);
            this.ultraLabelTopic3.TabIndex = 5;
            this.ultraLabelTopic3.Text = "● Add some starting calendars, such as holidays";
            // 
            // ultraLabelTopic4
            // 
            this.ultraLabelTopic4.AutoSize = true;
            this.ultraLabelTopic4.Location = new System.Drawing.Point(116, 141);
            this.ultraLabelTopic4.Name = "ultraLabelTopic4";
            this.ultraLabelTopic4.Size = new System.Drawing.Size(228, 14);
            this.ultraLabelTopic4.TabIndex = 6;
            this.ultraLabelTopic4.Text = "● Set up SelmeZo to send email reminders";
            // 
            // ultraLabelTopic5
            // 
            this.ultraLabelTopic5.AutoSize = true;
            this.ultraLabelTopic5.Location = new System.Drawing.Point(116, 158);
            this.ultraLabelTopic5.Name = "ultraLabelTopic5";
            this.ultraLabelTopic5.Size = new System.Drawing.Size(268, 14);
            this.ultraLabelTopic5.TabIndex = 7;
            this.ultraLabelTopic5.Text = "● Set up SelmeZo to send text message reminders";
            // 
            // ultraLabelTopic6
            // 
            this.ultraLabelTopic6.AutoSize = true;
            this.ultraLabelTopic6.Location = new System.Drawing.Point(116, 175);
            this.ultraLabelTopic6.Name = "ultraLabelTopic6";
            this.ultraLabelTopic6.Size = new System.Drawing.Size(243, 14);
            this.ultraLabelTopic6.TabIndex = 8;
            this.ultraLabelTopic6.Text = "● Configure default event and reminder settings";
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxLeft.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.wizard_side;
            this.pictureBoxLeft.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(100, 441);
            this.pictureBoxLeft.TabIndex = 8;
            this.pictureBoxLeft.TabStop = false;
            // 
            // ultraLabelTopic2
            // 
            this.ultraLabelTopic2.AutoSize = true;
            this.ultraLabelTopic2.Location = new System.Drawing.Point(116, 107);
            this.ultraLabelTopic2.Name = "ultraLabelTopic2";
            this.ultraLabelTopic2.Size = new System.Drawing.Size(228, 14);
            this.ultraLabelTopic2.TabIndex = 4;
            this.ultraLabelTopic2.Text = "● Configure proxy server settings (if needed)";
            // 
            // ultraLabelTopic7
            // 
            this.ultraLabelTopic7.AutoSize = true;
            this.ultraLabelTopic7.Location = new System.Drawing.Point(116, 192);
            this.ultraLabelTopic7.Name = "ultraLabelTopic7";
            this.ultraLabelTopic7.Size = new System.Drawing.Size(156, 14);
            this.ultraLabelTopic7.TabIndex = 9;
            this.ultraLabelTopic7.Text = "● View purchasing information";
            // 
            // ControlWizardWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraLabelTopic7);
            this.Controls.Add(this.ultraLabelTopic2);
            this.Controls.Add(this.pictureBoxLeft);
            this.Controls.Add(this.ultraLabelTopic6);
            this.Controls.Add(this.ultraLabelTopic5);
            this.Controls.Add(this.ultraLabelTopic4);
            this.Controls.Add(this.ultraLabelTopic3);
            this.Controls.Add(this.ultraLabelInfo3);
            this.Controls.Add(this.ultraLabelInfo2);
            this.Controls.Add(this.ultraLabelInfo1);
            this.MinimumSize = new System.Drawing.Size(742, 441);
            this.Name = "ControlWizardWelcome";
            this.Size = new System.Drawing.Size(742, 441);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
    }
}
