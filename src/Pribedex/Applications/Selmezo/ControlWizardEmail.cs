/*
 * Hosts an email settings control on a wizard page, under an info label, with a narrow panel as a
 * left margin. Edits are saved by forwarding to the embedded control, either when the host calls
 * SaveSettings or whenever the page is hidden. The label first gets its text from designer
 * resources, and the localized string replaces it when SR is ready.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    public class ControlWizardEmail : LocalizableControl
    {
        private IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel ultraLabelInfo1;
        private ControlEmailSettings controlEmailSettings;
        private Panel panel1;

        public ControlWizardEmail()
        {
            InitializeComponent();
            InitializeStrings();
        }
        override protected void InitializeStrings()
        {
            // If SR is not initialized, the label keeps its designer resource text.
            if (SR.IsInitialized)
            {
                ultraLabelInfo1.Text = SR.GetString("WIZARD_EMAIL_SETTINGS_INFO");
            }
        }
        public void SaveSettings()
        {
            controlEmailSettings.SaveSettings();
        }

        private void ControlWizardEmail_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged fires on both show and hide, so this saves only when the page is
            // leaving view.
            if (!this.Visible) // visiblechanged
            {
                controlEmailSettings.SaveSettings();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			try
			{
				// Detached before disposal so the save handler stops running, and any exception
				// from removing it is ignored.
				this.VisibleChanged -= ControlWizardEmail_VisibleChanged;
			}
			catch { }
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlWizardEmail));
			this.ultraLabelInfo1 = new Infragistics.Win.Misc.UltraLabel();
			this.controlEmailSettings = new ControlEmailSettings();
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// ultraLabelInfo1
			// 
			this.ultraLabelInfo1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraLabelInfo1.Location = new System.Drawing.Point(0, 0);
			this.ultraLabelInfo1.Name = "ultraLabelInfo1";
			this.ultraLabelInfo1.Padding = new System.Drawing.Size(10, 5);
			this.ultraLabelInfo1.Size = new System.Drawing.Size(742, 57);
			this.ultraLabelInfo1.TabIndex = 14;
			this.ultraLabelInfo1.Text = resources.GetString("ultraLabelInfo1.Text");
			// 
			// controlEmailSettings
			// 
			this.controlEmailSettings.BackColor = System.Drawing.Color.Transparent;
			this.controlEmailSettings.Dock = System.Windows.Forms.DockStyle.Left;
			this.controlEmailSettings.Location = new System.Drawing.Point(10, 57);
			this.controlEmailSettings.MinimumSize = new System.Drawing.Size(491, 327);
			this.controlEmailSettings.Name = "controlEmailSettings";
			this.controlEmailSettings.Size = new System.Drawing.Size(535, 384);
			this.controlEmailSettings.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 57);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(10, 384);
			this.panel1.TabIndex = 15;
			// 
			// ControlWizardEmail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.controlEmailSettings);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.ultraLabelInfo1);
			this.MinimumSize = new System.Drawing.Size(742, 441);
			this.Name = "ControlWizardEmail";
			this.Size = new System.Drawing.Size(742, 441);
			this.VisibleChanged += new System.EventHandler(this.ControlWizardEmail_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion
    }
}
