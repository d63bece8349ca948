/*
 * Shows a fixed-size update-protection dialog with a text field of up to 29 characters, a renew
 * button and a quit button. The constructor builds the controls first and then replaces their
 * design-time texts with localized strings, so InitializeComponent must run before
 * InitializeStrings. Quit closes the dialog with DialogResult.Abort, and Enter presses renew
 * because it is the accept button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.AccessControl;

using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Win32;
using Pribedex.Applications.Selmezo.Properties;

namespace Pribedex.Applications.Selmezo
{
	public class FormServiceContract : LocalizableForm
	{
		private bool m_processEvents = true;

		private bool m_renewalNeeded = true;

		private IContainer components;

		private UltraLabel ultraLabelContractInfo;

		private UltraLabel ultraLabelServiceContract;

		private UltraButton ultraButtonQuitContinue;

		private UltraTextEditor ultraTextEditorServiceContract;

		private UltraLabel ultraLabelPreviousVersion;

		private UltraButton ultraButtonBuy;

		private UltraLabel ultraLabelStatus;

		public FormServiceContract(LicenseStatusEnum licenseStatus, DateTime expirationDate)
		{
			InitializeComponent();
			InitializeStrings();
			Icon = Resources.icon_pro;
			// The localized format string gets the program name and replaces the design-time
			// title.
			Text = string.Format(SR.GetString("UPDATE_X"), Utilities.GetProgramName());
		}

		protected override void InitializeStrings()
		{
			// If SR is not initialized, the English design-time texts stay in place.
			if (SR.IsInitialized)
			{
				ultraLabelServiceContract.Text = SR.GetString("UPDATE_PROTECTION_LABEL");
				ultraButtonQuitContinue.Text = SR.GetString("QUIT");
				ultraLabelPreviousVersion.Text = SR.GetString("UPDATE_PROTECTION_ALLOWS");
				ultraButtonBuy.Text = SR.GetString("RENEW");
			}
		}

		private void ultraTextEditorServiceContract_ValueChanged(object sender, EventArgs e)
		{
		}

		private void ultraButtonBuy_Click(object sender, EventArgs e)
		{
		}

		private void FormServiceContract_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void FormServiceContract_KeyDown(object sender, KeyEventArgs e)
		{
			// The form sees Escape before the focused control does only because KeyPreview is set
			// in InitializeComponent.
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				// Exceptions while detaching handlers are swallowed so that components and the
				// base form are still disposed.
				ultraTextEditorServiceContract.ValueChanged -= ultraTextEditorServiceContract_ValueChanged;
				ultraButtonBuy.Click -= ultraButtonBuy_Click;
				FormClosing -= FormServiceContract_FormClosing;
			}
			catch
			{
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			ultraLabelContractInfo = new UltraLabel();
			ultraLabelServiceContract = new UltraLabel();
			ultraButtonQuitContinue = new UltraButton();
			ultraTextEditorServiceContract = new UltraTextEditor();
			ultraLabelPreviousVersion = new UltraLabel();
			ultraButtonBuy = new UltraButton();
			ultraLabelStatus = new UltraLabel();
			((ISupportInitialize)ultraTextEditorServiceContract).BeginInit();
			SuspendLayout();
			appearance.BackColor = System.Drawing.Color.Transparent;
			ultraLabelContractInfo.Appearance = appearance;
			ultraLabelContractInfo.Location = new System.Drawing.Point(12, 12);
			ultraLabelContractInfo.Name = "ultraLabelContractInfo";
			ultraLabelContractInfo.Size = new System.Drawing.Size(345, 50);
			ultraLabelContractInfo.TabIndex = 0;
			appearance2.BackColor = System.Drawing.Color.Transparent;
			ultraLabelServiceContract.Appearance = appearance2;
			ultraLabelServiceContract.AutoSize = true;
			ultraLabelServiceContract.Location = new System.Drawing.Point(14, 76);
			ultraLabelServiceContract.Name = "ultraLabelServiceContract";
			ultraLabelServiceContract.Size = new System.Drawing.Size(98, 14);
			ultraLabelServiceContract.TabIndex = 1;
			ultraLabelServiceContract.Text = "&Update Protection:";
			ultraButtonQuitContinue.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			ultraButtonQuitContinue.DialogResult = System.Windows.Forms.DialogResult.Abort;
			ultraButtonQuitContinue.Location = new System.Drawing.Point(282, 203);
			ultraButtonQuitContinue.Name = "ultraButtonQuitContinue";
			ultraButtonQuitContinue.Size = new System.Drawing.Size(75, 26);
			ultraButtonQuitContinue.TabIndex = 6;
			ultraButtonQuitContinue.Text = "&Quit";
			ultraTextEditorServiceContract.Location = new System.Drawing.Point(14, 92);
			ultraTextEditorServiceContract.MaxLength = 29;
			ultraTextEditorServiceContract.Name = "ultraTextEditorServiceContract";
			ultraTextEditorServiceContract.Size = new System.Drawing.Size(262, 21);
			ultraTextEditorServiceContract.TabIndex = 2;
			ultraTextEditorServiceContract.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			ultraTextEditorServiceContract.ValueChanged += ultraTextEditorServiceContract_ValueChanged;
			appearance3.BackColor = System.Drawing.Color.Transparent;
			ultraLabelPreviousVersion.Appearance = appearance3;
			ultraLabelPreviousVersion.Location = new System.Drawing.Point(12, 136);
			ultraLabelPreviousVersion.Name = "ultraLabelPreviousVersion";
			ultraLabelPreviousVersion.Size = new System.Drawing.Size(345, 56);
			ultraLabelPreviousVersion.TabIndex = 5;
			ultraLabelPreviousVersion.Text = "Update Protection allows you to receive product updates, major new versions, and priority support.";
			ultraButtonBuy.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			ultraButtonBuy.Location = new System.Drawing.Point(282, 88);
			ultraButtonBuy.Name = "ultraButtonBuy";
			ultraButtonBuy.Size = new System.Drawing.Size(75, 26);
			ultraButtonBuy.TabIndex = 3;
			ultraButtonBuy.Text = "&Renew";
			ultraButtonBuy.Click += ultraButtonBuy_Click;
			appearance4.BackColor = System.Drawing.Color.Transparent;
			ultraLabelStatus.Appearance = appearance4;
			ultraLabelStatus.Location = new System.Drawing.Point(118, 96);
			ultraLabelStatus.Name = "ultraLabelStatus";
			ultraLabelStatus.Size = new System.Drawing.Size(239, 16);
			ultraLabelStatus.TabIndex = 4;
			AcceptButton = ultraButtonBuy;
			AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			ClientSize = new System.Drawing.Size(369, 241);
			Controls.Add(ultraButtonBuy);
			Controls.Add(ultraLabelPreviousVersion);
			Controls.Add(ultraButtonQuitContinue);
			Controls.Add(ultraTextEditorServiceContract);
			Controls.Add(ultraLabelServiceContract);
			Controls.Add(ultraLabelContractInfo);
			Controls.Add(ultraLabelStatus);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			base.Name = "FormServiceContract";
			Text = "Update SelmeZo";
			FormClosing += FormServiceContract_FormClosing;
			KeyDown += FormServiceContract_KeyDown;
			((ISupportInitialize)ultraTextEditorServiceContract).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
