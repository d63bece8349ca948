/*
 * Wizard step that shows the proxy settings editor below an explanatory label, with a 10-pixel
 * panel on the left as a margin. Edits are saved through the hosted editor when the owner calls
 * SaveSettings and again whenever this page becomes hidden, so the editor's save can run twice in
 * one visit.
 */
using Infragistics.Win.Misc;
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Pribedex.Applications.Selmezo
{
	public class ControlWizardProxy : LocalizableControl
	{
		private IContainer components;

		private ControlProxySettings controlProxySettings;
		private UltraLabel ultraLabelInfo1;
		private Panel panel1;

		public ControlWizardProxy()
		{
			this.InitializeComponent();
			this.InitializeStrings();
		}
		protected override void InitializeStrings()
		{
			// Until SR is ready, the label keeps the English text set in InitializeComponent.
			if (!SR.IsInitialized)
				return;
			this.ultraLabelInfo1.Text = SR.GetString("WIZARD_PROXY_INFO");
			return;
		}
		public void SaveSettings()
		{
			this.controlProxySettings.SaveSettings();
		}
		private void ControlWizardProxy_VisibleChanged(object sender, EventArgs e)
		{
			// Only the change to hidden saves; becoming visible does nothing.
			if (!base.Visible)
			{
				this.controlProxySettings.SaveSettings();
			}
		}
		protected override void Dispose(bool disposing)
		{
			try
			{
				this.VisibleChanged -= new EventHandler(this.ControlWizardProxy_VisibleChanged);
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
			this.ultraLabelInfo1 = new UltraLabel();
			this.controlProxySettings = new ControlProxySettings();
			this.panel1 = new Panel();
			base.SuspendLayout();
			this.ultraLabelInfo1.Dock = DockStyle.Top;
			this.ultraLabelInfo1.Location = new System.Drawing.Point(0, 0);
			this.ultraLabelInfo1.Name = "ultraLabelInfo1";
			this.ultraLabelInfo1.Padding = new System.Drawing.Size(10, 5);
			this.ultraLabelInfo1.Size = new System.Drawing.Size(742, 43);
			this.ultraLabelInfo1.TabIndex = 0;
			this.ultraLabelInfo1.Text = "If you connect to the internet through a proxy server, please enter its information below.  If you don't use a proxy server, or if you're not sure, you can skip this step by clicking the Next button.";
			this.controlProxySettings.BackColor = System.Drawing.Color.Transparent;
			this.controlProxySettings.Dock = DockStyle.Fill;
			this.controlProxySettings.Location = new System.Drawing.Point(10, 43);
			this.controlProxySettings.Name = "controlProxySettings";
			this.controlProxySettings.Size = new System.Drawing.Size(732, 378);
			this.controlProxySettings.TabIndex = 1;
			this.panel1.Dock = DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 43);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(10, 378);
			this.panel1.TabIndex = 2;
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			base.Controls.Add(this.controlProxySettings);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.ultraLabelInfo1);
			base.Name = "ControlWizardProxy";
			base.Size = new System.Drawing.Size(742, 421);
			this.VisibleChanged += new EventHandler(this.ControlWizardProxy_VisibleChanged);
			base.ResumeLayout(false);
		}
	}
}
