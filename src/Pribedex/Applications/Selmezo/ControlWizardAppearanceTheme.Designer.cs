namespace Pribedex.Applications.Selmezo
{
    partial class ControlWizardAppearanceTheme
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlWizardAppearanceTheme));
            this.ultraDesktopAlert = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.controlQuickAppearanceTheme1 = new Pribedex.Applications.Selmezo.ControlQuickAppearanceTheme();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDesktopAlert
            // 
            this.ultraDesktopAlert.AllowMove = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDesktopAlert.AnimationScrollDirectionAutoClose = Infragistics.Win.Misc.AnimationScrollDirection.Up;
            this.ultraDesktopAlert.AnimationScrollDirectionShow = Infragistics.Win.Misc.AnimationScrollDirection.Down;
            this.ultraDesktopAlert.AnimationSpeed = Infragistics.Win.Misc.AnimationSpeed.Fast;
            this.ultraDesktopAlert.AnimationStyleAutoClose = Infragistics.Win.Misc.AnimationStyle.Slide;
            this.ultraDesktopAlert.AnimationStyleShow = Infragistics.Win.Misc.AnimationStyle.System;
            appearance32.Image = ((object)(resources.GetObject("appearance32.Image")));
            this.ultraDesktopAlert.Appearance = appearance32;
            this.ultraDesktopAlert.AutoClose = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDesktopAlert.CloseButtonVisible = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDesktopAlert.DropDownButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDesktopAlert.ImageSize = new System.Drawing.Size(55, 55);
            this.ultraDesktopAlert.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.Queue;
            this.ultraDesktopAlert.Opacity = 0.9F;
            this.ultraDesktopAlert.Style = Infragistics.Win.Misc.DesktopAlertStyle.Office2007;
            this.ultraDesktopAlert.TextRenderingMode = Infragistics.Win.TextRenderingMode.SystemDefault;
            this.ultraDesktopAlert.TreatCaptionAsLink = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDesktopAlert.TreatFooterTextAsLink = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDesktopAlert.TreatTextAsLink = Infragistics.Win.DefaultableBoolean.True;
            // 
            // controlQuickAppearanceTheme1
            // 
            this.controlQuickAppearanceTheme1.BackColor = System.Drawing.Color.Transparent;
            this.controlQuickAppearanceTheme1.Location = new System.Drawing.Point(16, 16);
            this.controlQuickAppearanceTheme1.Name = "controlQuickAppearanceTheme1";
            this.controlQuickAppearanceTheme1.Size = new System.Drawing.Size(380, 280);
            this.controlQuickAppearanceTheme1.TabIndex = 1;
            this.controlQuickAppearanceTheme1.ThemeSelected += new System.EventHandler(this.controlQuickAppearanceTheme1_ThemeSelected);
            // 
            // ControlWizardAppearanceTheme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.controlQuickAppearanceTheme1);
            this.MinimumSize = new System.Drawing.Size(742, 441);
            this.Name = "ControlWizardAppearanceTheme";
            this.Size = new System.Drawing.Size(742, 441);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert;
        private ControlQuickAppearanceTheme controlQuickAppearanceTheme1;

    }
}
