/*
 * Wizard step that shows the text-messaging settings editor below an explanatory label, with a
 * 10-pixel panel on the left as a margin. The owner's SaveSettings and the page becoming hidden
 * both pass through to the editor's save. The editor is docked left rather than filling the page,
 * with a 491x327 minimum size.
 */
using Infragistics.Win.Misc;
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Pribedex.Applications.Selmezo
{
	public class ControlWizardTextMessaging : LocalizableControl
	{
		private IContainer components;

		private ControlTextMessagingSettings controlTextMessagingSettings;
		private UltraLabel ultraLabelInfo1;
		private Panel panel1;

		public ControlWizardTextMessaging()
		{
			this.InitializeComponent();
			this.InitializeStrings();
		}
		protected override void InitializeStrings()
		{
			// Until SR is ready, the label keeps the text loaded from the resource file.
			if (!SR.IsInitialized)
				return;
			this.ultraLabelInfo1.Text = SR.GetString("WIZARD_SMS_SETTINGS_INFO");
			return;
		}
		public void SaveSettings()
		{
			this.controlTextMessagingSettings.SaveSettings();
		}
		private void ControlWizardTextMessaging_VisibleChanged(object sender, EventArgs e)
		{
			// Only the change to hidden saves, so leaving this step keeps the edits.
			if (!base.Visible)
			{
				this.controlTextMessagingSettings.SaveSettings();
			}
		}
		protected override void Dispose(bool disposing)
		{
			try
			{
				this.VisibleChanged -= new EventHandler(this.ControlWizardTextMessaging_VisibleChanged);
			}
			catch
			{
			}
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ControlWizardTextMessaging));
			this.ultraLabelInfo1 = new UltraLabel();
			this.controlTextMessagingSettings = new ControlTextMessagingSettings();
			this.panel1 = new Panel();
			base.SuspendLayout();
			this.ultraLabelInfo1.Dock = DockStyle.Top;
			this.ultraLabelInfo1.Location = new System.Drawing.Point(0, 0);
			this.ultraLabelInfo1.Name = "ultraLabelInfo1";
			this.ultraLabelInfo1.Padding = new System.Drawing.Size(10, 5);
			this.ultraLabelInfo1.Size = new System.Drawing.Size(742, 56);
			this.ultraLabelInfo1.TabIndex = 0;
			this.ultraLabelInfo1.Text = resources.GetString("ultraLabelInfo1.Text");
			this.controlTextMessagingSettings.BackColor = System.Drawing.Color.Transparent;
			this.controlTextMessagingSettings.Dock = DockStyle.Left;
			this.controlTextMessagingSettings.Location = new System.Drawing.Point(10, 56);
			this.controlTextMessagingSettings.MinimumSize = new System.Drawing.Size(491, 327);
			this.controlTextMessagingSettings.Name = "controlTextMessagingSettings";
			this.controlTextMessagingSettings.Size = new System.Drawing.Size(535, 385);
			this.controlTextMessagingSettings.TabIndex = 2;
			this.panel1.Dock = DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 56);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(10, 385);
			this.panel1.TabIndex = 3;
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			base.Controls.Add(this.controlTextMessagingSettings);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.ultraLabelInfo1);
			base.MinimumSize = new System.Drawing.Size(742, 441);
			base.Name = "ControlWizardTextMessaging";
			base.Size = new System.Drawing.Size(742, 441);
			this.VisibleChanged += new EventHandler(this.ControlWizardTextMessaging_VisibleChanged);
			base.ResumeLayout(false);
		}
	}
}
