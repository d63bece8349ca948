/*
 * Final wizard step shown to an already licensed user, with a side image docked left, two labels
 * and a formatted link label whose value is read from the resource file. InitializeStrings
 * replaces only the two plain labels' text through SR.
 */
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Pribedex.Applications.Selmezo
{
	public class ControlWizardThankYou : LocalizableControl
	{
		private IContainer components;

		private UltraLabel ultraLabelPurchased1;
		private UltraFormattedLinkLabel ultraFormattedLinkLabelPurchased;
		private UltraLabel ultraLabelPurchased2;
		private PictureBox pictureBoxLeft;
		public ControlWizardThankYou()
		{
			this.InitializeComponent();
			this.InitializeStrings();
		}
		protected override void InitializeStrings()
		{
			// Until SR is ready, both labels keep their designer text.
			if (!SR.IsInitialized)
				return;
			this.ultraLabelPurchased1.Text = SR.GetString("WIZARD_THANK_YOU_INFO_1");
			this.ultraLabelPurchased2.Text = SR.GetString("WIZARD_THANK_YOU_INFO_2");
			return;
		}
		/// <summary>
		/// This page subscribes to no events, so only components needs disposing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ControlWizardThankYou));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.ultraLabelPurchased1 = new UltraLabel();
			this.ultraFormattedLinkLabelPurchased = new UltraFormattedLinkLabel();
			this.ultraLabelPurchased2 = new UltraLabel();
			this.pictureBoxLeft = new PictureBox();
			((System.ComponentModel.ISupportInitialize)this.pictureBoxLeft).BeginInit();
			base.SuspendLayout();
			this.ultraLabelPurchased1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			appearance.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabelPurchased1.Appearance = appearance;
			this.ultraLabelPurchased1.Location = new System.Drawing.Point(106, 10);
			this.ultraLabelPurchased1.Name = "ultraLabelPurchased1";
			this.ultraLabelPurchased1.Size = new System.Drawing.Size(633, 37);
			this.ultraLabelPurchased1.TabIndex = 0;
			this.ultraLabelPurchased1.Text = "You've already purchased a license.  Thank you very much for helping to support the continued development of SelmeZo!";
			this.ultraFormattedLinkLabelPurchased.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.FontData.BoldAsString = "False";
			appearance2.FontData.ItalicAsString = "False";
			appearance2.FontData.Name = "Microsoft Sans Serif";
			appearance2.FontData.SizeInPoints = 8.25f;
			appearance2.FontData.StrikeoutAsString = "False";
			appearance2.FontData.UnderlineAsString = "False";
			this.ultraFormattedLinkLabelPurchased.Appearance = appearance2;
			this.ultraFormattedLinkLabelPurchased.BorderStyle = UIElementBorderStyle.None;
			this.ultraFormattedLinkLabelPurchased.Location = new System.Drawing.Point(119, 77);
			this.ultraFormattedLinkLabelPurchased.Name = "ultraFormattedLinkLabelPurchased";
			this.ultraFormattedLinkLabelPurchased.Size = new System.Drawing.Size(620, 67);
			this.ultraFormattedLinkLabelPurchased.TabIndex = 2;
			this.ultraFormattedLinkLabelPurchased.TabStop = true;
			this.ultraFormattedLinkLabelPurchased.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			this.ultraFormattedLinkLabelPurchased.TextSmoothingMode = TextSmoothingMode.AntiAlias;
			this.ultraFormattedLinkLabelPurchased.UnderlineLinks = UnderlineLink.WhenHovered;
			this.ultraFormattedLinkLabelPurchased.Value = resources.GetString("ultraFormattedLinkLabelPurchased.Value");
			this.ultraLabelPurchased2.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			appearance3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabelPurchased2.Appearance = appearance3;
			this.ultraLabelPurchased2.Location = new System.Drawing.Point(106, 53);
			this.ultraLabelPurchased2.Name = "ultraLabelPurchased2";
			this.ultraLabelPurchased2.Size = new System.Drawing.Size(633, 18);
			this.ultraLabelPurchased2.TabIndex = 1;
			this.ultraLabelPurchased2.Text = "Click Finish to close the Wizard, or check out the following links:";
			this.pictureBoxLeft.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxLeft.Dock = DockStyle.Left;
			this.pictureBoxLeft.Image = Pribedex.Applications.Selmezo.Properties.Resources.wizard_side;
			this.pictureBoxLeft.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxLeft.Name = "pictureBoxLeft";
			this.pictureBoxLeft.Size = new System.Drawing.Size(100, 441);
			this.pictureBoxLeft.TabIndex = 14;
			this.pictureBoxLeft.TabStop = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			base.Controls.Add(this.pictureBoxLeft);
			base.Controls.Add(this.ultraLabelPurchased2);
			base.Controls.Add(this.ultraFormattedLinkLabelPurchased);
			base.Controls.Add(this.ultraLabelPurchased1);
			base.MinimumSize = new System.Drawing.Size(742, 441);
			base.Name = "ControlWizardThankYou";
			base.Size = new System.Drawing.Size(742, 441);
			((System.ComponentModel.ISupportInitialize)this.pictureBoxLeft).EndInit();
			base.ResumeLayout(false);
		}
	}
}
