/*
 * Wizard step that asks an unregistered user to buy a license, with two labels stacked at the top
 * and an embedded browser filling the rest. Any license status other than the three registered
 * ones gets the formatted trial text and a browser pointed at the buy-now address. Each time the
 * page becomes visible, the loaded page's body is scrolled into view.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
	public class ControlWizardPurchase : LocalizableControl
	{
		private IContainer components;

		private UltraLabel ultraLabelPurchased1;
		private WebBrowser webBrowser;

		private UltraLabel ultraLabel1;

		public ControlWizardPurchase()
		{
			this.InitializeComponent();
			this.InitializeStrings();
		}
		protected override void InitializeStrings()
		{
			if (!SR.IsInitialized)
				return;
			// Registered statuses skip the purchase text and navigation, so the designer's label
			// text stays and the browser gets no address.
			switch (Utilities.GetLicenseStatus())
			{
			case LicenseStatusEnum.LICENSE_REGISTERED:
			case LicenseStatusEnum.LICENSE_REGISTERED_MISSING_CONTRACT:
			case LicenseStatusEnum.LICENSE_REGISTERED_EXPIRED_CONTRACT:
				break;
			default:
				// Placeholder 0 is the program name and placeholder 1 is the trial day count.
				this.ultraLabelPurchased1.Text = string.Format(SR.GetString("WIZARD_PURCHASE_INFO_1"), Utilities.GetProgramName(), Utilities.LicenseUtil.TrialDayCount);
				if (Utilities.LicenseUtil != null)
				{
					try
					{
						// Any failure to build the Uri or navigate is discarded, and the browser
						// keeps its previous state.
						this.webBrowser.Url = new System.Uri(Utilities.GetBuyNowURL());
					}
					catch
					{
					}
				}
				break;
			}
			this.ultraLabel1.Text = SR.GetString("WIZARD_PURCHASE_INFO_2");
		}
		private void ControlWizardPurchase_VisibleChanged(object sender, EventArgs e)
		{
			if (base.Visible)
			{
				try
				{
					// Document is null before any page has loaded; the catch absorbs that case.
					this.webBrowser.Document.Body.ScrollIntoView(true);
				}
				catch
				{
				}
			}
		}
		protected override void Dispose(bool disposing)
		{
			try
			{
				this.VisibleChanged -= new EventHandler(this.ControlWizardPurchase_VisibleChanged);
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
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ControlWizardPurchase));
			this.ultraLabelPurchased1 = new UltraLabel();
			this.ultraLabel1 = new UltraLabel();
			this.webBrowser = new WebBrowser();
			base.SuspendLayout();
			appearance.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabelPurchased1.Appearance = appearance;
			this.ultraLabelPurchased1.Dock = DockStyle.Top;
			this.ultraLabelPurchased1.Location = new System.Drawing.Point(0, 0);
			this.ultraLabelPurchased1.Name = "ultraLabelPurchased1";
			this.ultraLabelPurchased1.Padding = new System.Drawing.Size(5, 5);
			this.ultraLabelPurchased1.Size = new System.Drawing.Size(742, 41);
			this.ultraLabelPurchased1.TabIndex = 0;
			this.ultraLabelPurchased1.Text = "Please consider purchasing a license today, before your trial expires.";
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Appearance = appearance2;
			this.ultraLabel1.Dock = DockStyle.Top;
			this.ultraLabel1.Location = new System.Drawing.Point(0, 41);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Padding = new System.Drawing.Size(5, 0);
			this.ultraLabel1.Size = new System.Drawing.Size(742, 41);
			this.ultraLabel1.TabIndex = 1;
			this.ultraLabel1.Text = resources.GetString("ultraLabel1.Text");
			this.webBrowser.Dock = DockStyle.Fill;
			this.webBrowser.Location = new System.Drawing.Point(0, 82);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.ScriptErrorsSuppressed = true;
			this.webBrowser.Size = new System.Drawing.Size(742, 359);
			this.webBrowser.TabIndex = 2;
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			base.Controls.Add(this.webBrowser);
			base.Controls.Add(this.ultraLabel1);
			base.Controls.Add(this.ultraLabelPurchased1);
			base.MinimumSize = new System.Drawing.Size(742, 441);
			base.Name = "ControlWizardPurchase";
			base.Size = new System.Drawing.Size(742, 441);
			this.VisibleChanged += new EventHandler(this.ControlWizardPurchase_VisibleChanged);
			base.ResumeLayout(false);
		}
	}
}
