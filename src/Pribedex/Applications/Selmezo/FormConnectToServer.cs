/*
 * A login dialog that collects a user name, password, remember-password and SSL choice for one
 * server, or lets the user choose to work offline. Each constructor fills the fields and picks the
 * starting focus. The OK button is enabled only while the password box holds text. Static flags,
 * shared by every instance, record whether a dialog is on screen and whether offline mode was
 * chosen. A second instance shown while one is displayed closes itself, and callers read the
 * results through the properties after closing.
 */
namespace Pribedex.Applications.Selmezo {
	#region Using Directives

	using System;
	using System.Windows.Forms;

	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinEditors;

	#endregion Using Directives

	public class FormConnectToServer : LocalizableForm {
		#region Member Variables

		/// <summary>
		/// Set to true by the Work Offline button or Escape, and shared by every instance.
		/// </summary>
		private static bool				m_workingOffline = false;
		/// <summary>
		/// True from the moment an instance is shown until that same instance closes.
		/// </summary>
		private static bool				m_displayed = false;
		/// <summary>
		/// Marks the instance that set the shared displayed flag, so only that instance clears it
		/// on close.
		/// </summary>
		private bool					m_shown = false;

		/// <summary>
		/// Must be set before InitializeStrings runs, because the title is formatted from it.
		/// </summary>
		private string					m_serverName = "";

		#endregion Member Variables

		#region Designer Variables

		private System.ComponentModel.IContainer components;
		private UltraPictureBox ultraPictureBox1;
		private UltraLabel ultraLabelWelcome;
		private UltraLabel ultraLabel1;
		private UltraLabel ultraLabel2;
		private UltraTextEditor ultraTextEditorUsername;
		private UltraCheckEditor ultraCheckEditorRemember;
		private UltraTextEditor ultraTextEditorPassword;
		private UltraButton ultraButtonOK;
		private UltraButton ultraButtonCancel;
		private UltraGroupBox ultraGroupBoxMain;
		private UltraCheckEditor ultraCheckEditorUseSSL;

		#endregion Designer Variables

		#region Construction and Destruction

		/// <summary>
		/// Only the host part of the address is shown. A non-empty user name moves the focus
		/// straight to the password box.
		/// </summary>
		public FormConnectToServer(Uri address, string username, bool useSSL) {
			m_serverName = address.Host;

			InitializeComponent();

			InitializeStrings();
		
			ultraTextEditorUsername.Text = username;
			ultraCheckEditorUseSSL.Checked = useSSL;

			if (username.Length > 0) {
				ActiveControl = ultraTextEditorPassword;
			}
		}

		/// <summary>
		/// Remember is pre-checked because a stored password was supplied. Focus goes to OK if a
		/// password exists, otherwise to the password box if a user name exists.
		/// </summary>
		public FormConnectToServer(Uri address, string username, string password, bool useSSL) {
			m_serverName = address.Host;

			InitializeComponent();

			InitializeStrings();
		
			ultraTextEditorUsername.Text = username;
			ultraTextEditorPassword.Text = password;
			ultraCheckEditorRemember.Checked = true;
			ultraCheckEditorUseSSL.Checked = useSSL;

			if (password.Length > 0) {
				ActiveControl = ultraButtonOK;
			} else if (username.Length > 0) {
				ActiveControl = ultraTextEditorPassword;
			}
		}

		public FormConnectToServer(string serverName, string username, bool useSSL, bool showSaveCheckbox, bool showWorkOffline) {
			m_serverName = serverName;

			InitializeComponent();

			InitializeStrings();
		
			ultraTextEditorUsername.Text = username;

			ultraCheckEditorRemember.Visible = showSaveCheckbox;
			ultraCheckEditorUseSSL.Checked = useSSL;

			if (!showWorkOffline) {
				ultraButtonCancel.Visible = false;
				ultraButtonOK.Left = ultraButtonCancel.Right - ultraButtonOK.Width;
			}

			// With Remember hidden, the SSL box moves up into its slot so no gap is left.
			if (!showSaveCheckbox) {
				ultraCheckEditorUseSSL.Top = ultraCheckEditorRemember.Top;
			}

			if (username.Length > 0) {
				ActiveControl = ultraTextEditorPassword;
			}
		}

		/// <summary>
		/// Handler removal sits in a try whose exceptions are ignored, so the components are still
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing) {
			try {
				ultraTextEditorPassword.ValueChanged -= new System.EventHandler(this.ultraTextEditorPassword_ValueChanged);
				ultraButtonCancel.Click -= new System.EventHandler(this.ultraButtonCancel_Click);

				ultraGroupBoxMain.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.ultraGroupBoxMain_KeyDown);

				Shown -= new EventHandler(FormConnectToServer_Shown);
				FormClosed -= new FormClosedEventHandler(FormConnectToServer_FormClosed);
			} catch { }

			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion Construction and Destruction

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConnectToServer));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraCheckEditorUseSSL = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraLabelWelcome = new Infragistics.Win.Misc.UltraLabel();
			this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraCheckEditorRemember = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraTextEditorUsername = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraTextEditorPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
			this.ultraGroupBoxMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorUseSSL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorRemember)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorUsername)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorPassword)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraButtonOK
			// 
			this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonOK.Enabled = false;
			this.ultraButtonOK.Location = new System.Drawing.Point(198, 179);
			this.ultraButtonOK.Name = "ultraButtonOK";
			this.ultraButtonOK.Size = new System.Drawing.Size(76, 26);
			this.ultraButtonOK.TabIndex = 8;
			this.ultraButtonOK.Text = "OK";
			// 
			// ultraGroupBoxMain
			// 
			this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
			this.ultraGroupBoxMain.Controls.Add(this.ultraCheckEditorUseSSL);
			this.ultraGroupBoxMain.Controls.Add(this.ultraPictureBox1);
			this.ultraGroupBoxMain.Controls.Add(this.ultraLabelWelcome);
			this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
			this.ultraGroupBoxMain.Controls.Add(this.ultraLabel1);
			this.ultraGroupBoxMain.Controls.Add(this.ultraButtonOK);
			this.ultraGroupBoxMain.Controls.Add(this.ultraLabel2);
			this.ultraGroupBoxMain.Controls.Add(this.ultraCheckEditorRemember);
			this.ultraGroupBoxMain.Controls.Add(this.ultraTextEditorUsername);
			this.ultraGroupBoxMain.Controls.Add(this.ultraTextEditorPassword);
			this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
			this.ultraGroupBoxMain.Size = new System.Drawing.Size(368, 217);
			this.ultraGroupBoxMain.TabIndex = 0;
			this.ultraGroupBoxMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGroupBoxMain_KeyDown);
			// 
			// ultraCheckEditorUseSSL
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorUseSSL.Appearance = appearance1;
			this.ultraCheckEditorUseSSL.AutoSize = true;
			this.ultraCheckEditorUseSSL.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorUseSSL.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraCheckEditorUseSSL.Checked = true;
			this.ultraCheckEditorUseSSL.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ultraCheckEditorUseSSL.Location = new System.Drawing.Point(115, 148);
			this.ultraCheckEditorUseSSL.Name = "ultraCheckEditorUseSSL";
			this.ultraCheckEditorUseSSL.Size = new System.Drawing.Size(66, 17);
			this.ultraCheckEditorUseSSL.TabIndex = 7;
			this.ultraCheckEditorUseSSL.Text = "Use SSL";
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
			this.ultraPictureBox1.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.ultraPictureBox1.Location = new System.Drawing.Point(12, 3);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.Size = new System.Drawing.Size(64, 64);
			this.ultraPictureBox1.TabIndex = 0;
			// 
			// ultraLabelWelcome
			// 
			this.ultraLabelWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.FontData.SizeInPoints = 10F;
			this.ultraLabelWelcome.Appearance = appearance2;
			this.ultraLabelWelcome.Location = new System.Drawing.Point(82, 23);
			this.ultraLabelWelcome.Name = "ultraLabelWelcome";
			this.ultraLabelWelcome.Size = new System.Drawing.Size(274, 44);
			this.ultraLabelWelcome.TabIndex = 1;
			this.ultraLabelWelcome.Text = "Connect to [ServerName]";
			// 
			// ultraButtonCancel
			// 
			this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonCancel.AutoSize = true;
			this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButtonCancel.Location = new System.Drawing.Point(280, 179);
			this.ultraButtonCancel.MinimumSize = new System.Drawing.Size(0, 26);
			this.ultraButtonCancel.Name = "ultraButtonCancel";
			this.ultraButtonCancel.Size = new System.Drawing.Size(76, 26);
			this.ultraButtonCancel.TabIndex = 9;
			this.ultraButtonCancel.Text = "&Work Offline";
			this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
			// 
			// ultraLabel1
			// 
			appearance3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Appearance = appearance3;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(14, 77);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(63, 14);
			this.ultraLabel1.TabIndex = 2;
			this.ultraLabel1.Text = "&User name:";
			// 
			// ultraLabel2
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Appearance = appearance4;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(14, 102);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(57, 14);
			this.ultraLabel2.TabIndex = 4;
			this.ultraLabel2.Text = "&Password:";
			// 
			// ultraCheckEditorRemember
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorRemember.Appearance = appearance5;
			this.ultraCheckEditorRemember.AutoSize = true;
			this.ultraCheckEditorRemember.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorRemember.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraCheckEditorRemember.Location = new System.Drawing.Point(115, 125);
			this.ultraCheckEditorRemember.Name = "ultraCheckEditorRemember";
			this.ultraCheckEditorRemember.Size = new System.Drawing.Size(154, 17);
			this.ultraCheckEditorRemember.TabIndex = 6;
			this.ultraCheckEditorRemember.Text = "&Remember my password";
			this.ultraCheckEditorRemember.UseMnemonics = true;
			// 
			// ultraTextEditorUsername
			// 
			this.ultraTextEditorUsername.Location = new System.Drawing.Point(115, 73);
			this.ultraTextEditorUsername.Name = "ultraTextEditorUsername";
			this.ultraTextEditorUsername.Size = new System.Drawing.Size(241, 21);
			this.ultraTextEditorUsername.TabIndex = 3;
			this.ultraTextEditorUsername.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
			// 
			// ultraTextEditorPassword
			// 
			this.ultraTextEditorPassword.Location = new System.Drawing.Point(115, 98);
			this.ultraTextEditorPassword.Name = "ultraTextEditorPassword";
			this.ultraTextEditorPassword.PasswordChar = '●';
			this.ultraTextEditorPassword.Size = new System.Drawing.Size(241, 21);
			this.ultraTextEditorPassword.TabIndex = 5;
			this.ultraTextEditorPassword.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
			this.ultraTextEditorPassword.ValueChanged += new System.EventHandler(this.ultraTextEditorPassword_ValueChanged);
			// 
			// FormConnectToServer
			// 
			this.AcceptButton = this.ultraButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(368, 217);
			this.Controls.Add(this.ultraGroupBoxMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormConnectToServer";
			this.ShowInTaskbar = false;
			this.Text = "Connect to [ServerName]";
			this.TopMost = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormConnectToServer_FormClosed);
			this.Load += new System.EventHandler(this.FormConnectToServer_Load);
			this.Shown += new System.EventHandler(this.FormConnectToServer_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormConnectToServer_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
			this.ultraGroupBoxMain.ResumeLayout(false);
			this.ultraGroupBoxMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorUseSSL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorRemember)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorUsername)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorPassword)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion Windows Form Designer generated code

		#region Properties

		/// <summary>
		/// Any assignment clears the shared flag to false, whatever value is given.
		/// </summary>
		public static bool WorkOffline { get { return m_workingOffline; } set { m_workingOffline = false; } }

		public bool ShowWorkOfflineButton {
			get { return ultraButtonCancel.Visible; }
			set {
				ultraButtonCancel.Visible = value;

				// Hiding the button moves OK so that its right edge lines up with the hidden
				// button's right edge.
				if (!value) {
					ultraButtonCancel.Visible = false;
					ultraButtonOK.Left = ultraButtonCancel.Right - ultraButtonOK.Width;
				}
			}
		}

		public  static bool IsDisplayed { get { return m_displayed; } }
		public  string Username { get { return ultraTextEditorUsername.Text; } }
		public  bool RememberPassword { get { return ultraCheckEditorRemember.Checked; } }
		public  string Password { get { return ultraTextEditorPassword.Text; } }
		public  bool UseSSL { get { return ultraCheckEditorUseSSL.Checked; } }

		/// <summary>
		/// If SR is not initialized, the designer text, including the placeholder title, stays in
		/// place.
		/// </summary>
		protected override void InitializeStrings() {
			if (SR.IsInitialized) {
				Text = string.Format(SR.GetString("CONNECT_TO_X"), m_serverName);
				ultraLabelWelcome.Text = Text;
				ultraLabel1.Text = SR.GetString("USERNAME_LABEL");
				ultraLabel2.Text = SR.GetString("PASSWORD_LABEL");
				ultraCheckEditorRemember.Text = SR.GetString("REMEMBER_MY_PASSWORD");
				ultraCheckEditorUseSSL.Text = SR.GetString("USE_SSL");
				ultraButtonOK.Text = SR.GetString("OK");
				ultraButtonCancel.Text = SR.GetString("WORK_OFFLINE");
			}
		}

		#endregion Properties

		#region Event Handlers

		private void ultraTextEditorPassword_ValueChanged(object sender, System.EventArgs e) {
			ultraButtonOK.Enabled = ultraTextEditorPassword.Text.Length > 0;
		}

		private void ultraGroupBoxMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.F1) {
				ultraButtonHelp_Click(sender, e);
			}
		}

		private void ultraButtonHelp_Click(object sender, EventArgs e) {
			Utilities.ShowHelp(this, "connecttoserverwindow.html");
		}

		/// <summary>
		/// A duplicate instance closes at once and leaves its own marker false, so its FormClosed
		/// does not clear the first dialog's flag.
		/// </summary>
		private void FormConnectToServer_Shown(object sender, EventArgs e) {
			try {
				if (m_displayed) {
					m_shown = false;
					this.Close();
				} else {
					m_displayed = true;
					m_shown = true;
				}
			} catch (Exception ex) {
				ErrorHandler.DisplayError(ex);
			}
		}

		private void FormConnectToServer_FormClosed(object sender, FormClosedEventArgs e) {
			if (m_shown) {
				m_displayed = false;
			}
		}

		/// <summary>
		/// The dialog closes through the button's Cancel DialogResult; this only records the
		/// choice.
		/// </summary>
		private void ultraButtonCancel_Click(object sender, System.EventArgs e) {
			m_workingOffline = true;
		}

		private void FormConnectToServer_Load(object sender, EventArgs e) {
			try {
				// This right-aligns the buttons with the password box. With designer sizes, the
				// password right edge is 115+241=356, so Cancel.Left=356-76=280 and
				// OK.Left=280-76-8=196.
				ultraButtonCancel.Left = this.ultraTextEditorPassword.Right - ultraButtonCancel.Width;
				ultraButtonOK.Size = ultraButtonCancel.Size;
				ultraButtonOK.Left = ultraButtonCancel.Left - ultraButtonOK.Width - 8;
			} catch (Exception ex) {
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Escape is handled the same as Work Offline, since KeyPreview lets the form see the key
		/// first.
		/// </summary>
		private void FormConnectToServer_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Escape) {
				m_workingOffline = true;
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		#endregion Event Handlers
	}
}
