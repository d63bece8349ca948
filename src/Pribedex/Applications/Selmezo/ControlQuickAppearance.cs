/*
 * Combines a quick colour picker and a detailed appearance editor that both edit one Infragistics
 * appearance, keeps them in step, and raises AppearanceChanged when the user changes either one.
 * The m_initialized flag is cleared while the code pushes values into a child, so that child's own
 * change event does not echo back. The flag starts false and turns true only after the Appearance
 * setter runs with a non-null value, so user edits are ignored until then. Picking a quick colour
 * also fills in a gradient second colour and a readable text colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    public class ControlQuickAppearance : LocalizableControl
    {
        #region Events

        public event EventHandler AppearanceChanged;

        #endregion Events
        
        #region Data Members

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// False during programmatic updates and before the first non-null Appearance assignment;
        /// while it is false, both change handlers do nothing.
        /// </summary>
        private bool m_initialized;
        private ControlAppearanceProperties controlAppearanceProperties;
        private ControlQuickColors controlQuickColors;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxQuickColor;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxAdvanced;
        private System.Windows.Forms.Panel panel1;
        
        #endregion Data Members

        #region Constructor

        public ControlQuickAppearance()
        {
            InitializeComponent();
            InitializeStrings();
        }

        #endregion

        #region Localization
        
        protected override void InitializeStrings()
        {
            // If the string resources are not initialized, the designer's English captions stay in
            // place.
            if (SR.IsInitialized)
            {
                this.ultraGroupBoxQuickColor.Text = SR.GetString("QUICK_COLOR");
                this.ultraGroupBoxAdvanced.Text = SR.GetString("ADVANCED");
            }
        }

        #endregion Localization

        #region Public Methods

        public Infragistics.Win.AppearanceBase Appearance
        {
            get
            {
                return controlAppearanceProperties.Appearance;
            }
            set
            {
                // A null value is ignored, which leaves both editors and the flag unchanged.
                if (value != null)
                {
                    try
                    {
                        this.m_initialized = false;
                        this.controlQuickColors.SelectedColor = value.BackColor;
                        this.controlAppearanceProperties.Appearance = value;
                    }
                    finally
                    {
                        // Set in finally, so an exception from either child still re-enables the
                        // handlers.
                        this.m_initialized = true;
                    }
                }
             }
        }

        #endregion Public Methods

        #region Events

        private void controlAppearanceProperties_AppearanceChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_initialized == true)
                {
                    // Reads the appearance back from the editor so the quick colour picker can
                    // mirror its BackColor.
                    using (Infragistics.Win.AppearanceBase appearance = this.controlAppearanceProperties.Appearance)
                    {
                        this.controlQuickColors.SelectedColor = appearance.BackColor;
                    }

                    if (this.AppearanceChanged != null)
                        this.AppearanceChanged(this, null);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void controlQuickColors_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_initialized == true)
                {
                    try
                    {
                        // Cleared so that writing the appearance back into the editor below does
                        // not run controlAppearanceProperties_AppearanceChanged and raise
                        // AppearanceChanged a second time.
                        this.m_initialized = false;
                        if (this.controlQuickColors.SelectedColor.HasValue)
                        {
                            Color primaryColor = this.controlQuickColors.SelectedColor.Value;
                            RGBHSL.HSL primaryColorHsl = RGBHSL.RGB_to_HSL(primaryColor);
                            // The gradient end colour is the primary colour with its brightness
                            // scaled by 0.7.
                            Color secondaryColor = RGBHSL.ModifyBrightness(primaryColor, 0.7F);

                            Color foreColor = Color.Black;
                            // A lightness below 0.63 gets white text; 0.63 and above keeps black.
                            if (primaryColorHsl.L < 0.63)
                                foreColor = Color.White;

                            using (Infragistics.Win.AppearanceBase appearance = this.controlAppearanceProperties.Appearance)
                            {
                                appearance.BackColor = primaryColor;
                                appearance.BackColor2 = secondaryColor;
                                appearance.ForeColor = foreColor;
                                this.controlAppearanceProperties.Appearance = appearance;
                            }
                        }

                        // Raised even when the picker has no colour selected and the appearance
                        // was left untouched.
                        if (this.AppearanceChanged != null)
                            this.AppearanceChanged(this, null);
                    }
                    finally
                    {
                        this.m_initialized = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion Events

        #region Disposing

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Detaches both child handlers and swallows any exception here, so component and
                // base disposal still run.
                this.controlAppearanceProperties.AppearanceChanged -= new EventHandler(this.controlAppearanceProperties_AppearanceChanged);
                this.controlQuickColors.SelectedColorChanged -= new EventHandler(this.controlQuickColors_SelectedColorChanged);
            }
            catch 
            {
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Disposing

        #region VisionForm Designer generated code

        /// <summary>
        /// The quick colour group docks at the top, 58 pixels high, with the advanced group beneath
        /// it, and panel1 is a 9-pixel left margin beside the appearance editor. Both child change
        /// events are wired here, so the handlers exist from construction but stay inert until
        /// m_initialized is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.controlAppearanceProperties = new Pribedex.Applications.Selmezo.ControlAppearanceProperties();
            this.controlQuickColors = new Pribedex.Applications.Selmezo.ControlQuickColors();
            this.ultraGroupBoxQuickColor = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBoxAdvanced = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxQuickColor)).BeginInit();
            this.ultraGroupBoxQuickColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxAdvanced)).BeginInit();
            this.ultraGroupBoxAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlAppearanceProperties
            // 
            this.controlAppearanceProperties.Appearance = null;
            this.controlAppearanceProperties.BackColor = System.Drawing.Color.Transparent;
            this.controlAppearanceProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlAppearanceProperties.Location = new System.Drawing.Point(12, 16);
            this.controlAppearanceProperties.MinimumSize = new System.Drawing.Size(420, 77);
            this.controlAppearanceProperties.Name = "controlAppearanceProperties";
            this.controlAppearanceProperties.Padding = new System.Windows.Forms.Padding(4, 8, 0, 0);
            this.controlAppearanceProperties.Size = new System.Drawing.Size(511, 123);
            this.controlAppearanceProperties.TabIndex = 0;
            this.controlAppearanceProperties.AppearanceChanged += new System.EventHandler(this.controlAppearanceProperties_AppearanceChanged);
            // 
            // controlQuickColors
            // 
            this.controlQuickColors.BackColor = System.Drawing.Color.Transparent;
            this.controlQuickColors.Location = new System.Drawing.Point(12, 22);
            this.controlQuickColors.Name = "controlQuickColors";
            this.controlQuickColors.SelectedColor = null;
            this.controlQuickColors.Size = new System.Drawing.Size(508, 26);
            this.controlQuickColors.TabIndex = 0;
            this.controlQuickColors.SelectedColorChanged += new System.EventHandler(this.controlQuickColors_SelectedColorChanged);
            // 
            // ultraGroupBoxQuickColor
            // 
            this.ultraGroupBoxQuickColor.Controls.Add(this.controlQuickColors);
            this.ultraGroupBoxQuickColor.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBoxQuickColor.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxQuickColor.Name = "ultraGroupBoxQuickColor";
            this.ultraGroupBoxQuickColor.Size = new System.Drawing.Size(526, 58);
            this.ultraGroupBoxQuickColor.TabIndex = 0;
            this.ultraGroupBoxQuickColor.Text = "Quick Color";
            // 
            // ultraGroupBoxAdvanced
            // 
            this.ultraGroupBoxAdvanced.Controls.Add(this.controlAppearanceProperties);
            this.ultraGroupBoxAdvanced.Controls.Add(this.panel1);
            this.ultraGroupBoxAdvanced.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBoxAdvanced.Location = new System.Drawing.Point(0, 58);
            this.ultraGroupBoxAdvanced.Name = "ultraGroupBoxAdvanced";
            this.ultraGroupBoxAdvanced.Size = new System.Drawing.Size(526, 142);
            this.ultraGroupBoxAdvanced.TabIndex = 1;
            this.ultraGroupBoxAdvanced.Text = "Advanced";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(9, 123);
            this.panel1.TabIndex = 20;
            // 
            // ControlQuickAppearance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraGroupBoxAdvanced);
            this.Controls.Add(this.ultraGroupBoxQuickColor);
            this.Name = "ControlQuickAppearance";
            this.Size = new System.Drawing.Size(526, 201);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxQuickColor)).EndInit();
            this.ultraGroupBoxQuickColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxAdvanced)).EndInit();
            this.ultraGroupBoxAdvanced.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion VisionForm Designer generated code
    }
}
