/*
 * A color-picker dialog that keeps a color wheel, six scroll bars, six text boxes and a preview
 * panel showing the same color. The wheel holds the color. Scroll bars, typed digits, arrow keys
 * and screen sampling all write a new color into it. Its ColorChanged event then runs
 * UpdateColorInfo, which pushes the RGB and HSV values back into every bar, every box and the
 * panel. Two flags stop this loop from feeding back on itself: initializing mutes the text and
 * validation handlers while code writes text, and isInTextChange keeps RefreshText off the box the
 * user is typing in.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win.UltraImageEditor
{
	public class ColorChooser : Form
	{
		internal Infragistics.Win.UltraWinScrollBar.UltraScrollBar hsbBlue;
		internal Infragistics.Win.UltraWinScrollBar.UltraScrollBar hsbGreen;
		internal Infragistics.Win.UltraWinScrollBar.UltraScrollBar hsbRed;
		internal Infragistics.Win.UltraWinScrollBar.UltraScrollBar hsbBrightness;
		internal Infragistics.Win.UltraWinScrollBar.UltraScrollBar hsbSaturation;
		internal Infragistics.Win.UltraWinScrollBar.UltraScrollBar hsbHue;
		internal Button btnCancel;
		internal Button btnOK;
		internal Panel pnlSelectedColor;
		private Label lbGrabScreen;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        internal ColorWheelControl colorWheel;
		private Cursor eyeDropper;
		private TextBox txtHue;
		private TextBox txtSaturation;
		private TextBox txtBrightness;
		private TextBox txtRed;
		private TextBox txtGreen;
		private TextBox txtBlue;
		/// <summary>
		/// True only while code itself writes a text box, so the TextChanged and Validating
		/// handlers return instead of writing that value back into the wheel.
		/// </summary>
		private bool initializing = false;
		internal Label lblBlueCaption;
		internal Label lblBrightnessCaption;
		internal Label lblSaturationCaption;
		internal Label lblRedCaption;
		internal Label lblHueCaption;
		internal Label lblGreenCaption;
		/// <summary>
		/// True only inside a text-change handler. For example, typing "2" on the way to "25" sets
		/// the wheel, and the refresh that follows skips the focused box, so the partial entry
		/// stays as typed.
		/// </summary>
		private bool isInTextChange = false;
		
		public ColorChooser()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // The eye-dropper cursor comes from an embedded resource, and the stream is closed
            // once the Cursor has been built from it.
            System.IO.Stream cursorStream = typeof(UltraImageEditor).Module.Assembly.GetManifestResourceStream(typeof(UltraImageEditor), "Cursors.ColorSelector.cur");
            eyeDropper = new Cursor(cursorStream);
            cursorStream.Close();

			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.ControlBox = true;
            // After these assignments the dialog has a fixed border and a control box, with no
            // maximize or minimize buttons.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
			this.MinimizeBox = false;

			// The designer set the wheel's starting color before this handler existed, so
			// UpdateColorInfo is called explicitly below to fill the controls for that first
			// color.
			this.colorWheel.ColorChanged += new EventHandler(this.myColorWheel_ColorChanged);

			// Set the form location
			//
			this.StartPosition = FormStartPosition.CenterParent;

            // update all controls from the myColorWheel
            //
            UpdateColorInfo();

            // initialize the UltraScrollBar config settings
            //
            foreach (Control ctrl in this.Controls)
                if (ctrl is Infragistics.Win.UltraWinScrollBar.UltraScrollBar)
                    ((Infragistics.Win.UltraWinScrollBar.UltraScrollBar)ctrl).Initialize(0,255, 1, 10);

            // Initialize UI custom resource strings
            //
            this.InitializeDialogStrings();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose releases the cursor and components; the finalizer path goes
			// straight to the base class.
			if( disposing )
			{
				if (this.eyeDropper != null)
					this.eyeDropper.Dispose();

				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblBlueCaption = new System.Windows.Forms.Label();
            this.lblBrightnessCaption = new System.Windows.Forms.Label();
            this.lblSaturationCaption = new System.Windows.Forms.Label();
            this.lblRedCaption = new System.Windows.Forms.Label();
            this.lblHueCaption = new System.Windows.Forms.Label();
            this.pnlSelectedColor = new System.Windows.Forms.Panel();
            this.lblGreenCaption = new System.Windows.Forms.Label();
            this.lbGrabScreen = new System.Windows.Forms.Label();
            this.txtHue = new System.Windows.Forms.TextBox();
            this.txtSaturation = new System.Windows.Forms.TextBox();
            this.txtBrightness = new System.Windows.Forms.TextBox();
            this.txtRed = new System.Windows.Forms.TextBox();
            this.txtGreen = new System.Windows.Forms.TextBox();
            this.txtBlue = new System.Windows.Forms.TextBox();
            this.hsbBlue = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
            this.hsbGreen = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
            this.hsbRed = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
            this.hsbBrightness = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
            this.hsbSaturation = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
            this.hsbHue = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
            this.colorWheel = new ColorWheelControl();
            ((System.ComponentModel.ISupportInitialize)(this.hsbBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hsbGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hsbRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hsbBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hsbSaturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hsbHue)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(292, 37);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(292, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "OK";
            // 
            // lblBlueCaption
            // 
            this.lblBlueCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBlueCaption.AutoSize = true;
            this.lblBlueCaption.Location = new System.Drawing.Point(8, 414);
            this.lblBlueCaption.Name = "lblBlueCaption";
            this.lblBlueCaption.Size = new System.Drawing.Size(28, 13);
            this.lblBlueCaption.TabIndex = 17;
            this.lblBlueCaption.Text = "Blue";
            this.lblBlueCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBrightnessCaption
            // 
            this.lblBrightnessCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBrightnessCaption.AutoSize = true;
            this.lblBrightnessCaption.Location = new System.Drawing.Point(8, 334);
            this.lblBrightnessCaption.Name = "lblBrightnessCaption";
            this.lblBrightnessCaption.Size = new System.Drawing.Size(56, 13);
            this.lblBrightnessCaption.TabIndex = 8;
            this.lblBrightnessCaption.Text = "Brightness";
            this.lblBrightnessCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSaturationCaption
            // 
            this.lblSaturationCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSaturationCaption.AutoSize = true;
            this.lblSaturationCaption.Location = new System.Drawing.Point(8, 310);
            this.lblSaturationCaption.Name = "lblSaturationCaption";
            this.lblSaturationCaption.Size = new System.Drawing.Size(55, 13);
            this.lblSaturationCaption.TabIndex = 5;
            this.lblSaturationCaption.Text = "Saturation";
            this.lblSaturationCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRedCaption
            // 
            this.lblRedCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRedCaption.AutoSize = true;
            this.lblRedCaption.Location = new System.Drawing.Point(8, 366);
            this.lblRedCaption.Name = "lblRedCaption";
            this.lblRedCaption.Size = new System.Drawing.Size(27, 13);
            this.lblRedCaption.TabIndex = 11;
            this.lblRedCaption.Text = "Red";
            this.lblRedCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHueCaption
            // 
            this.lblHueCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblHueCaption.AutoSize = true;
            this.lblHueCaption.Location = new System.Drawing.Point(8, 286);
            this.lblHueCaption.Name = "lblHueCaption";
            this.lblHueCaption.Size = new System.Drawing.Size(27, 13);
            this.lblHueCaption.TabIndex = 2;
            this.lblHueCaption.Text = "Hue";
            this.lblHueCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSelectedColor
            // 
            this.pnlSelectedColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSelectedColor.Location = new System.Drawing.Point(292, 80);
            this.pnlSelectedColor.Name = "pnlSelectedColor";
            this.pnlSelectedColor.Size = new System.Drawing.Size(75, 75);
            this.pnlSelectedColor.TabIndex = 22;
            // 
            // lblGreenCaption
            // 
            this.lblGreenCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblGreenCaption.AutoSize = true;
            this.lblGreenCaption.Location = new System.Drawing.Point(8, 390);
            this.lblGreenCaption.Name = "lblGreenCaption";
            this.lblGreenCaption.Size = new System.Drawing.Size(36, 13);
            this.lblGreenCaption.TabIndex = 14;
            this.lblGreenCaption.Text = "Green";
            this.lblGreenCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbGrabScreen
            // 
            this.lbGrabScreen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGrabScreen.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lbGrabScreen.Location = new System.Drawing.Point(8, 236);
            this.lbGrabScreen.Name = "lbGrabScreen";
            this.lbGrabScreen.Size = new System.Drawing.Size(356, 32);
            this.lbGrabScreen.TabIndex = 1;
            this.lbGrabScreen.Text = "[Click here and drag to any location to capture a color from the screen]";
            this.lbGrabScreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbGrabScreen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbGrabScreen_MouseMove);
            this.lbGrabScreen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbGrabScreen_MouseDown);
            this.lbGrabScreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbGrabScreen_MouseUp);
            // 
            // txtHue
            // 
            this.txtHue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHue.Location = new System.Drawing.Point(294, 282);
            this.txtHue.Name = "txtHue";
            this.txtHue.Size = new System.Drawing.Size(68, 20);
            this.txtHue.TabIndex = 4;
            this.txtHue.TextChanged += new System.EventHandler(this.HSBTextChanged);
            this.txtHue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtHue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtHue.Validating += new System.ComponentModel.CancelEventHandler(this.HSBValidating);
            // 
            // txtSaturation
            // 
            this.txtSaturation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSaturation.Location = new System.Drawing.Point(294, 306);
            this.txtSaturation.Name = "txtSaturation";
            this.txtSaturation.Size = new System.Drawing.Size(68, 20);
            this.txtSaturation.TabIndex = 7;
            this.txtSaturation.TextChanged += new System.EventHandler(this.HSBTextChanged);
            this.txtSaturation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtSaturation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtSaturation.Validating += new System.ComponentModel.CancelEventHandler(this.HSBValidating);
            // 
            // txtBrightness
            // 
            this.txtBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBrightness.Location = new System.Drawing.Point(294, 330);
            this.txtBrightness.Name = "txtBrightness";
            this.txtBrightness.Size = new System.Drawing.Size(68, 20);
            this.txtBrightness.TabIndex = 10;
            this.txtBrightness.TextChanged += new System.EventHandler(this.HSBTextChanged);
            this.txtBrightness.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtBrightness.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtBrightness.Validating += new System.ComponentModel.CancelEventHandler(this.HSBValidating);
            // 
            // txtRed
            // 
            this.txtRed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRed.Location = new System.Drawing.Point(294, 362);
            this.txtRed.Name = "txtRed";
            this.txtRed.Size = new System.Drawing.Size(68, 20);
            this.txtRed.TabIndex = 13;
            this.txtRed.TextChanged += new System.EventHandler(this.RGBTextChanged);
            this.txtRed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtRed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtRed.Validating += new System.ComponentModel.CancelEventHandler(this.RGBValidating);
            // 
            // txtGreen
            // 
            this.txtGreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGreen.Location = new System.Drawing.Point(294, 386);
            this.txtGreen.Name = "txtGreen";
            this.txtGreen.Size = new System.Drawing.Size(68, 20);
            this.txtGreen.TabIndex = 16;
            this.txtGreen.TextChanged += new System.EventHandler(this.RGBTextChanged);
            this.txtGreen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtGreen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtGreen.Validating += new System.ComponentModel.CancelEventHandler(this.RGBValidating);
            // 
            // txtBlue
            // 
            this.txtBlue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBlue.Location = new System.Drawing.Point(294, 410);
            this.txtBlue.Name = "txtBlue";
            this.txtBlue.Size = new System.Drawing.Size(68, 20);
            this.txtBlue.TabIndex = 19;
            this.txtBlue.TextChanged += new System.EventHandler(this.RGBTextChanged);
            this.txtBlue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtBlue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtBlue.Validating += new System.ComponentModel.CancelEventHandler(this.RGBValidating);
            // 
            // hsbBlue
            // 
            this.hsbBlue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hsbBlue.Location = new System.Drawing.Point(80, 412);
            this.hsbBlue.Name = "hsbBlue";
            this.hsbBlue.NonAutoSize = new System.Drawing.Size(296, 17);
            this.hsbBlue.ScrollBarInfo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.hsbBlue.ScrollBarInfo.Enabled = true;
            this.hsbBlue.ScrollBarInfo.LargeChange = 1;
            this.hsbBlue.ScrollBarInfo.Maximum = 255;
            this.hsbBlue.ScrollBarInfo.SetFocusOnClick = true;
            this.hsbBlue.Size = new System.Drawing.Size(206, 17);
            this.hsbBlue.TabIndex = 18;
            this.hsbBlue.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.hsbBlue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HandleRGBScroll);
            // 
            // hsbGreen
            // 
            this.hsbGreen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hsbGreen.Location = new System.Drawing.Point(80, 388);
            this.hsbGreen.Name = "hsbGreen";
            this.hsbGreen.NonAutoSize = new System.Drawing.Size(296, 17);
            this.hsbGreen.ScrollBarInfo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.hsbGreen.ScrollBarInfo.Enabled = true;
            this.hsbGreen.ScrollBarInfo.LargeChange = 1;
            this.hsbGreen.ScrollBarInfo.Maximum = 255;
            this.hsbGreen.ScrollBarInfo.SetFocusOnClick = true;
            this.hsbGreen.Size = new System.Drawing.Size(206, 17);
            this.hsbGreen.TabIndex = 15;
            this.hsbGreen.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.hsbGreen.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HandleRGBScroll);
            // 
            // hsbRed
            // 
            this.hsbRed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hsbRed.Location = new System.Drawing.Point(80, 364);
            this.hsbRed.Name = "hsbRed";
            this.hsbRed.NonAutoSize = new System.Drawing.Size(296, 17);
            this.hsbRed.ScrollBarInfo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.hsbRed.ScrollBarInfo.Enabled = true;
            this.hsbRed.ScrollBarInfo.LargeChange = 1;
            this.hsbRed.ScrollBarInfo.Maximum = 255;
            this.hsbRed.ScrollBarInfo.SetFocusOnClick = true;
            this.hsbRed.Size = new System.Drawing.Size(206, 17);
            this.hsbRed.TabIndex = 12;
            this.hsbRed.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.hsbRed.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HandleRGBScroll);
            // 
            // hsbBrightness
            // 
            this.hsbBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hsbBrightness.Location = new System.Drawing.Point(80, 332);
            this.hsbBrightness.Name = "hsbBrightness";
            this.hsbBrightness.NonAutoSize = new System.Drawing.Size(296, 17);
            this.hsbBrightness.ScrollBarInfo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.hsbBrightness.ScrollBarInfo.Enabled = true;
            this.hsbBrightness.ScrollBarInfo.LargeChange = 1;
            this.hsbBrightness.ScrollBarInfo.Maximum = 255;
            this.hsbBrightness.ScrollBarInfo.SetFocusOnClick = true;
            this.hsbBrightness.Size = new System.Drawing.Size(206, 17);
            this.hsbBrightness.TabIndex = 9;
            this.hsbBrightness.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.hsbBrightness.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HandleHSVScroll);
            // 
            // hsbSaturation
            // 
            this.hsbSaturation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hsbSaturation.Location = new System.Drawing.Point(80, 308);
            this.hsbSaturation.Name = "hsbSaturation";
            this.hsbSaturation.NonAutoSize = new System.Drawing.Size(296, 17);
            this.hsbSaturation.ScrollBarInfo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.hsbSaturation.ScrollBarInfo.Enabled = true;
            this.hsbSaturation.ScrollBarInfo.LargeChange = 1;
            this.hsbSaturation.ScrollBarInfo.Maximum = 255;
            this.hsbSaturation.ScrollBarInfo.SetFocusOnClick = true;
            this.hsbSaturation.Size = new System.Drawing.Size(206, 17);
            this.hsbSaturation.TabIndex = 6;
            this.hsbSaturation.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.hsbSaturation.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HandleHSVScroll);
            // 
            // hsbHue
            // 
            this.hsbHue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hsbHue.Location = new System.Drawing.Point(80, 284);
            this.hsbHue.Name = "hsbHue";
            this.hsbHue.NonAutoSize = new System.Drawing.Size(296, 17);
            this.hsbHue.ScrollBarInfo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.hsbHue.ScrollBarInfo.Enabled = true;
            this.hsbHue.ScrollBarInfo.LargeChange = 1;
            this.hsbHue.ScrollBarInfo.Maximum = 255;
            this.hsbHue.ScrollBarInfo.SetFocusOnClick = true;
            this.hsbHue.Size = new System.Drawing.Size(206, 17);
            this.hsbHue.TabIndex = 3;
            this.hsbHue.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.hsbHue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HandleHSVScroll);
            // 
            // colorWheel
            // 
            this.colorWheel.Anchor = (((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.colorWheel.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorWheel.Location = new System.Drawing.Point(8, 8);
            this.colorWheel.Name = "colorWheel";
            this.colorWheel.Size = new System.Drawing.Size(260, 212);
            this.colorWheel.TabIndex = 0;
            // 
            // ColorChooser
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 452);
            this.Controls.Add(this.txtBlue);
            this.Controls.Add(this.txtGreen);
            this.Controls.Add(this.txtRed);
            this.Controls.Add(this.txtBrightness);
            this.Controls.Add(this.txtSaturation);
            this.Controls.Add(this.txtHue);
            this.Controls.Add(this.lbGrabScreen);
            this.Controls.Add(this.hsbBlue);
            this.Controls.Add(this.hsbGreen);
            this.Controls.Add(this.hsbRed);
            this.Controls.Add(this.hsbBrightness);
            this.Controls.Add(this.hsbSaturation);
            this.Controls.Add(this.hsbHue);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblBlueCaption);
            this.Controls.Add(this.lblBrightnessCaption);
            this.Controls.Add(this.lblSaturationCaption);
            this.Controls.Add(this.lblRedCaption);
            this.Controls.Add(this.lblHueCaption);
            this.Controls.Add(this.lblGreenCaption);
            this.Controls.Add(this.colorWheel);
            this.Controls.Add(this.pnlSelectedColor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ColorChooser";
            this.Text = "Select Color";
            ((System.ComponentModel.ISupportInitialize)(this.hsbBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hsbGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hsbRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hsbBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hsbSaturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hsbHue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

			}
		#endregion
	
		/// <summary>
		/// Copies the wheel's current RGB and HSV into the scroll bars and text boxes, then paints
		/// the preview panel with the wheel's color.
		/// </summary>
		private void UpdateColorInfo()
		{
            SetRGB(this.colorWheel.RGB);
            SetHSV(this.colorWheel.HSV);

            pnlSelectedColor.BackColor = this.colorWheel.Color;
		}

        /// <summary>
        /// Raises initializing around the writes so the RGB text handlers ignore these programmatic
        /// changes.
        /// </summary>
        private void SetRGBLabels(ColorHandler.RGB rgb)
		{
            this.initializing = true;
            RefreshText(txtRed, rgb.Red);
            RefreshText(txtBlue, rgb.Blue);
            RefreshText(txtGreen, rgb.Green);
			this.initializing =false;

		}

        private void SetHSVLabels(ColorHandler.HSV hsv)
		{
            this.initializing = true;
   		    // HSV components are truncated to int for display, so fractional parts are dropped.
   		    RefreshText(txtHue, (int)hsv.Hue);
            RefreshText(txtSaturation, (int)hsv.Saturation);
            RefreshText(txtBrightness, (int)hsv.value);
			this.initializing = false;
		}

		/// <summary>
		/// Moves the bars first and then the text, for the red, blue and green channels.
		/// </summary>
		private void SetRGB(ColorHandler.RGB RGB)
		{
            RefreshValue(hsbRed, RGB.Red);
            RefreshValue(hsbBlue, RGB.Blue);
            RefreshValue(hsbGreen, RGB.Green);
            SetRGBLabels(RGB);
		}

		private void SetHSV(ColorHandler.HSV HSV)
		{
            RefreshValue(hsbHue, (int)HSV.Hue);
            RefreshValue(hsbSaturation, (int)HSV.Saturation);
            RefreshValue(hsbBrightness, (int)HSV.value);
			SetHSVLabels(HSV);
		}
        
		/// <summary>
		/// Sets Value directly, which doesn't go through HandleRGBScroll or HandleHSVScroll, so
		/// refreshing a bar never sets the wheel again.
		/// </summary>
		static void RefreshValue(Infragistics.Win.UltraWinScrollBar.UltraScrollBar hsb, int value)
		{
			hsb.Value = value;                
		}

        
		private void RefreshText(TextBox txt, int value)
		{
			// Leaves the box alone only when the user is typing in it; before the handle exists
			// Focused can't be true, so the text is always written.
			if (txt.IsHandleCreated && txt.Focused && this.isInTextChange)
				return;

			txt.Text = value.ToString(); 


		}

		/// <summary>
		/// Turns box text into a 0–255 value. In typing mode (false), text that is empty, longer
		/// than 3 chars, out of range or not a number returns the wheel's current value, e.g. "300"
		/// gives the old value. In validating mode (true), out-of-range numbers are clamped and the
		/// box text is rewritten, e.g. "300" becomes 255 and "1234" also 255; empty text fails to
		/// parse and is reset to the current value.
		/// </summary>
		private int GetTextBoxValue(TextBox textBox, bool overwriteInvalidValue)
		{			
			// if the text is empty or not a well formed number of up to 3 digits
			// the current value is kept.
			int value = GetAssociatedValue(textBox);

			bool isInvalid = textBox.TextLength == 0 || textBox.TextLength > 3;

			if (!overwriteInvalidValue & isInvalid)
				return value;

			try
			{
				int val = int.Parse(textBox.Text);			
            
				if (!isInvalid)
				{
					if (val < 0 ||  val > 255)
						isInvalid = true;
				}

				if (overwriteInvalidValue && val < 0)
					value  = 0;
				else if (overwriteInvalidValue && val > 255)
					value = 255;
				else if (val >= 0 && val <= 255)
					value = val;
			}               
			catch
			{
				isInvalid = true;
			}
            
			// Writes the normalized text under initializing so the TextChanged this causes doesn't
			// run the handlers again.
			if (overwriteInvalidValue && textBox.Text != value.ToString())
			{
				this.initializing = true;
				textBox.Text = value.ToString();
				this.initializing = false;
			}

			return value;
		}
        
		/// <summary>
		/// Reads the wheel's value for the channel a box shows, with HSV truncated to int; a box
		/// not listed here gives 0.
		/// </summary>
		private int GetAssociatedValue(TextBox textBox)
		{
			if (textBox == txtRed)
			{
			    return this.colorWheel.RGB.Red;
			}        
			else if (textBox == txtGreen)
			{
			    return this.colorWheel.RGB.Green;					
			}
			else if (textBox == txtBlue)
			{
				return this.colorWheel.RGB.Blue;
			}                           
			else if (textBox == this.txtHue)
			{
			    return (int)this.colorWheel.HSV.Hue;
			}        
			else if (textBox == this.txtSaturation)
			{				
			    return (int)this.colorWheel.HSV.Saturation;

			}
			else if (textBox == this.txtBrightness)
			{
                return (int)this.colorWheel.HSV.value;
			}

			return 0;
		}        

		/// <summary>
		/// Pairs each text box with its scroll bar, or null for any other box; TextBox_KeyDown uses
		/// it to read LargeChange.
		/// </summary>
		private Infragistics.Win.UltraWinScrollBar.UltraScrollBar GetAssociatedScrollBar(TextBox textBox)
		{			
			if (textBox == txtRed)
			{
				return this.hsbRed;
			}        
			else if (textBox == txtGreen)
			{
				return this.hsbGreen;					
			}
			else if (textBox == txtBlue)
			{
				return this.hsbBlue;
			}                           
			else if (textBox == this.txtHue)
			{
				return this.hsbHue;
			}        
			else if (textBox == this.txtSaturation)
			{				
				return this.hsbSaturation;
			}
			else if (textBox == this.txtBrightness)
			{
				return this.hsbBrightness;
			}

			return null;
		}

		/// <summary>
		/// Changes one channel and keeps the other two from the wheel's current values. RGB boxes
		/// build a new Color from three components, and HSV boxes go through SetColor. The wheel's
		/// ColorChanged then refreshes every control.
		/// </summary>
		private void SetAssociatedValue(TextBox textBox, int value)
		{
			ColorHandler.RGB rgb = this.colorWheel.RGB;
			ColorHandler.HSV hsv = this.colorWheel.HSV;


			if (textBox == txtRed)
			{
				this.colorWheel.Color = System.Drawing.Color.FromArgb(value, rgb.Green, rgb.Blue);                				
			}        
			else if (textBox == txtGreen)
			{
				this.colorWheel.Color =  System.Drawing.Color.FromArgb(rgb.Red, value, rgb.Blue);                				
			}
			else if (textBox == txtBlue)
			{
				this.colorWheel.Color =  System.Drawing.Color.FromArgb(rgb.Red, rgb.Green, value);                				
			}                           
			else if (textBox == this.txtHue)
			{
				this.colorWheel.SetColor(value, (int)hsv.Saturation, (int)hsv.value);
			}        
			else if (textBox == this.txtSaturation)
			{				
				this.colorWheel.SetColor((int)hsv.Hue, (int)value, (int)hsv.value);
			}
			else if (textBox == this.txtBrightness)
			{
				this.colorWheel.SetColor((int)hsv.Hue, (int)hsv.Saturation, value);
			}
		}

        // local initialization of UI strings
        //
        private void InitializeDialogStrings()
        {
            // Localized resource strings replace the designer's fixed captions.
            this.Text = Infragistics.Shared.SR.GetString("SelectColor_Title");

            this.lbGrabScreen.Text = Infragistics.Shared.SR.GetString("SelectColor_DragLabel");

            this.lblBlueCaption.Text = Infragistics.Shared.SR.GetString("SelectColor_Blue");
            this.lblBrightnessCaption.Text = Infragistics.Shared.SR.GetString("SelectColor_Brightness");
            this.lblGreenCaption.Text = Infragistics.Shared.SR.GetString("SelectColor_Green");
            this.lblHueCaption.Text = Infragistics.Shared.SR.GetString("SelectColor_Hue");
            this.lblRedCaption.Text = Infragistics.Shared.SR.GetString("SelectColor_Red");
            this.lblSaturationCaption.Text = Infragistics.Shared.SR.GetString("SelectColor_Saturation");

            this.btnCancel.Text = Infragistics.Shared.SR.GetString("DialogCancel");
            this.btnOK.Text = Infragistics.Shared.SR.GetString("DialogOK");
        }
        
		/// <summary>
		/// Reads and writes the wheel directly; setting it refreshes all controls through
		/// ColorChanged.
		/// </summary>
		public Color Color
		{
			get {return this.colorWheel.Color;}
			set	{this.colorWheel.Color = value; }
		}        


		private void myColorWheel_ColorChanged(object sender, EventArgs e)
		{
			UpdateColorInfo();
		}

		/// <summary>
		/// Stores NewValue on the moved bar first, so reading all three HSV bars gives the new
		/// position along with the other two.
		/// </summary>
		private void HandleHSVScroll(object sender,ScrollEventArgs e)
		{
			((Infragistics.Win.UltraWinScrollBar.UltraScrollBar)sender).Value  = e.NewValue;
			this.colorWheel.SetColor(this.hsbHue.Value, this.hsbSaturation.Value, this.hsbBrightness.Value);            
		}

		private void HandleRGBScroll(object sender,ScrollEventArgs e)
		{
			((Infragistics.Win.UltraWinScrollBar.UltraScrollBar)sender).Value  = e.NewValue;
			// Rebuilds the color from the three RGB bars after the moved bar has taken its new
			// value.
			ColorHandler.RGB rgb = new ColorHandler.RGB(this.hsbRed.Value, this.hsbGreen.Value , this.hsbBlue.Value);
			this.colorWheel.Color =  System.Drawing.Color.FromArgb(rgb.Red, rgb.Green, rgb.Blue);					
		}

		private void lbGrabScreen_MouseMove(object sender, MouseEventArgs e)
		{
			// Mouse capture is held while the button stays down on the label, so MouseMove keeps
			// firing when the pointer is dragged elsewhere. Each move samples a 1x1 screen bitmap
			// at the pointer, reads its pixel and disposes it.
			if (this.lbGrabScreen.Capture)
			{
				System.Drawing.Bitmap image = Utilities.CaptureScreen(new Rectangle(Control.MousePosition, new Size(1, 1)));

				if (image != null)
				{
					System.Drawing.Color c = image.GetPixel(0, 0);
                    image.Dispose();
					this.colorWheel.Color = c;
				}
			}
		}

		private void lbGrabScreen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Shows the eye-dropper only during the drag; MouseUp restores the default cursor.
			this.Cursor = eyeDropper;
		}

		private void lbGrabScreen_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		private void HSBTextChanged(object sender, System.EventArgs e)
		{
			if (this.initializing)
				return;

			// Marks the user edit so the refresh from the wheel doesn't overwrite this box.
			// Passing false means incomplete or invalid text leaves the color unchanged.
			this.isInTextChange = true;
			TextBox textBox = sender as TextBox;
			this.SetAssociatedValue(textBox, GetTextBoxValue(textBox, false));
			this.isInTextChange = false;
    		
		}

		private void RGBTextChanged(object sender, System.EventArgs e)
		{
			if (this.initializing)
				return;

			this.isInTextChange = true;
			TextBox textBox = sender as TextBox;
			this.SetAssociatedValue(textBox, GetTextBoxValue(textBox, false));
			this.isInTextChange = false;
		}

		private void TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Blocks letters, punctuation (including '-'), symbols (including '+') and whitespace;
			// digits and control keys such as Backspace get through.
			if (char.IsLetter(e.KeyChar) || 
				char.IsPunctuation(e.KeyChar) ||
				char.IsSymbol(e.KeyChar) ||
				char.IsWhiteSpace(e.KeyChar))
			{
				e.Handled = true;
				return;
			}
		}

		private void HSBValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.initializing)
				return;

			TextBox textBox = sender as TextBox;
			// When focus leaves the box, the text is clamped or reset to a valid 0–255 value and
			// applied to the wheel.
			this.SetAssociatedValue(textBox, GetTextBoxValue(textBox, true));
		}

		private void RGBValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.initializing)
				return;

			TextBox textBox = sender as TextBox;
			this.SetAssociatedValue(textBox, GetTextBoxValue(textBox, true));
		}
		
		private void TextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.PageUp:
				case Keys.PageDown:
					break;
				default:
					return;
			}
			TextBox textBox = sender as TextBox;
			int value = this.GetAssociatedValue(textBox);
			
			// Steps the value only when the text matches the wheel's value zero-padded to the
			// text's length, e.g. "007" for 7. A partial entry such as "12" while the value is 123
			// is left alone.
			if (textBox.TextLength > 0 && textBox.Text == value.ToString("d" + textBox.TextLength))
			{
				Infragistics.Win.UltraWinScrollBar.UltraScrollBar scrollbar = this.GetAssociatedScrollBar(textBox);

				int newValue = value;
				switch (e.KeyCode)
				{
					case Keys.Up:
						newValue++;
						break;
					case Keys.Down:
						newValue--;
						break;
					case Keys.PageUp:
						newValue += scrollbar.LargeChange;
						break;
					case Keys.PageDown:
						newValue -= scrollbar.LargeChange;
						break;
				}					
				
				if (value != newValue)
				{
					// Clamps the stepped value to 0–255, e.g. 255 plus one stays 255, and marks
					// the key handled so the text box doesn't process it as well.
					this.SetAssociatedValue(textBox, Math.Min(255, Math.Max(0, newValue)));
					e.Handled = true;
				}
			}
		}
	}
}
