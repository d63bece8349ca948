namespace Pribedex.Applications.Selmezo
{
    partial class FormConfigurationWizard
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.controlWizardWelcome = new ControlWizardWelcome();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.controlWizardUpgrade = new ControlWizardUpgrade();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.controlWizardAppearanceTheme = new ControlWizardAppearanceTheme();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.controlWizardProxy = new ControlWizardProxy();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.controlWizardAddExchangeCalendar = new ControlWizardAddExchangeCalendar();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.controlWizardAddCalendars = new ControlAddPublicCalendars();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.controlWizardEmail = new ControlWizardEmail();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.controlWizardTextMessaging = new ControlWizardTextMessaging();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.controlWizardDefaults = new ControlWizardDefaults();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.controlWizardPurchase = new ControlWizardPurchase();
            this.controlWizardThankYou = new ControlWizardThankYou();
            this.ultraPanelTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBoxMainBottom = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.panelMainBottomRight = new System.Windows.Forms.Panel();
            this.ultraButtonFinish = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonBack = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonNext = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            this.ultraTabPageControl9.SuspendLayout();
            this.ultraTabPageControl10.SuspendLayout();
            this.ultraTabPageControl11.SuspendLayout();
            this.ultraPanelTop.ClientArea.SuspendLayout();
            this.ultraPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMainBottom)).BeginInit();
            this.ultraGroupBoxMainBottom.SuspendLayout();
            this.panelMainBottomRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).BeginInit();
            this.ultraTabControl.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.controlWizardWelcome);
            this.ultraTabPageControl1.Controls.Add(this.ultraPanelTop);
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBoxMainBottom);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(754, 559);
            // 
            // controlWizardWelcome
            // 
            this.controlWizardWelcome.BackColor = System.Drawing.Color.Transparent;
            this.controlWizardWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlWizardWelcome.Location = new System.Drawing.Point(0, 64);
            this.controlWizardWelcome.MaximumSize = new System.Drawing.Size(742, 441);
            this.controlWizardWelcome.MinimumSize = new System.Drawing.Size(742, 441);
            this.controlWizardWelcome.Name = "controlWizardWelcome";
            this.controlWizardWelcome.Size = new System.Drawing.Size(742, 441);
            this.controlWizardWelcome.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.controlWizardUpgrade);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(754, 559);
            // 
            // controlWizardUpgrade
            // 
            this.controlWizardUpgrade.BackColor = System.Drawing.Color.Transparent;
            this.controlWizardUpgrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlWizardUpgrade.Location = new System.Drawing.Point(0, 0);
            this.controlWizardUpgrade.Name = "controlWizardUpgrade";
            this.controlWizardUpgrade.Size = new System.Drawing.Size(754, 559);
            this.controlWizardUpgrade.TabIndex = 3;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.controlWizardAppearanceTheme);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(754, 559);
            // 
            // controlWizardAppearanceTheme
            // 
            this.controlWizardAppearanceTheme.BackColor = System.Drawing.Color.Transparent;
            this.controlWizardAppearanceTheme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlWizardAppearanceTheme.Location = new System.Drawing.Point(0, 0);
            this.controlWizardAppearanceTheme.MinimumSize = new System.Drawing.Size(742, 441);
            this.controlWizardAppearanceTheme.Name = "controlWizardAppearanceTheme";
            this.controlWizardAppearanceTheme.Size = new System.Drawing.Size(754, 559);
            this.controlWizardAppearanceTheme.TabIndex = 3;
            this.controlWizardAppearanceTheme.ThemeSelected += new System.EventHandler(this.controlWizardAppearanceTheme_ThemeSelected);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.controlWizardProxy);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(754, 559);
            // 
            // controlWizardProxy
            // 
            this.controlWizardProxy.BackColor = System.Drawing.Color.Transparent;
            this.controlWizardProxy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlWizardProxy.Location = new System.Drawing.Point(0, 0);
            this.controlWizardProxy.Name = "controlWizardProxy";
            this.controlWizardProxy.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.controlWizardProxy.Size = new System.Drawing.Size(754, 559);
            this.controlWizardProxy.TabIndex = 1;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(754, 559);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.controlWizardAddExchangeCalendar);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(754, 559);
            // 
            // controlWizardAddExchangeCalendar
            // 
            this.controlWizardAddExchangeCalendar.BackColor = System.Drawing.Color.Transparent;
            this.controlWizardAddExchangeCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlWizardAddExchangeCalendar.Location = new System.Drawing.Point(0, 0);
            this.controlWizardAddExchangeCalendar.MaximumSize = new System.Drawing.Size(742, 441);
            this.controlWizardAddExchangeCalendar.MinimumSize = new System.Drawing.Size(742, 441);
            this.controlWizardAddExchangeCalendar.Name = "controlWizardAddExchangeCalendar";
            this.controlWizardAddExchangeCalendar.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.controlWizardAddExchangeCalendar.Size = new System.Drawing.Size(742, 441);
            this.controlWizardAddExchangeCalendar.TabIndex = 3;
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.controlWizardAddCalendars);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(754, 559);
            // 
            // controlWizardAddCalendars
            // 
            this.controlWizardAddCalendars.BackColor = System.Drawing.Color.Transparent;
            this.controlWizardAddCalendars.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlWizardAddCalendars.Location = new System.Drawing.Point(0, 0);
            this.controlWizardAddCalendars.Name = "controlWizardAddCalendars";
            this.controlWizardAddCalendars.Size = new System.Drawing.Size(754, 559);
            this.controlWizardAddCalendars.TabIndex = 0;
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.controlWizardEmail);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(754, 559);
            // 
            // controlWizardEmail
            // 
            this.controlWizardEmail.BackColor = System.Drawing.Color.Transparent;
            this.controlWizardEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlWizardEmail.Location = new System.Drawing.Point(0, 0);
            this.controlWizardEmail.MinimumSize = new System.Drawing.Size(742, 441);
            this.controlWizardEmail.Name = "controlWizardEmail";
            this.controlWizardEmail.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.controlWizardEmail.Size = new System.Drawing.Size(754, 559);
            this.controlWizardEmail.TabIndex = 0;
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.controlWizardTextMessaging);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(754, 559);
            // 
            // controlWizardTextMessaging
            // 
            this.controlWizardTextMessaging.BackColor = System.Drawing.Color.Transparent;
            this.controlWizardTextMessaging.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlWizardTextMessaging.Location = new System.Drawing.Point(0, 0);
            this.controlWizardTextMessaging.MinimumSize = new System.Drawing.Size(742, 441);
            this.controlWizardTextMessaging.Name = "controlWizardTextMessaging";
            this.controlWizardTextMessaging.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.controlWizardTextMessaging.Size = new System.Drawing.Size(754, 559);
            this.controlWizardTextMessaging.TabIndex = 0;
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.controlWizardDefaults);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(754, 559);
            // 
            // controlWizardDefaults
            // 
            this.controlWizardDefaults.BackColor = System.Drawing.Color.Transparent;
            this.controlWizardDefaults.Calendar = null;
            this.controlWizardDefaults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlWizardDefaults.Location = new System.Drawing.Point(0, 0);
            this.controlWizardDefaults.MinimumSize = new System.Drawing.Size(742, 441);
            this.controlWizardDefaults.Name = "controlWizardDefaults";
            this.controlWizardDefaults.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.controlWizardDefaults.Size = new System.Drawing.Size(754, 559);
            this.controlWizardDefaults.TabIndex = 0;
            this.controlWizardDefaults.AppearanceChanged += new System.EventHandler(this.controlWizardDefaults_AppearanceChanged);
            this.controlWizardDefaults.NameChanged += new System.EventHandler(this.controlWizardDefaults_NameChanged);
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.controlWizardPurchase);
            this.ultraTabPageControl11.Controls.Add(this.controlWizardThankYou);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(754, 559);
            // 
            // controlWizardPurchase
            // 
            this.controlWizardPurchase.BackColor = System.Drawing.Color.Transparent;
            this.controlWizardPurchase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlWizardPurchase.Location = new System.Drawing.Point(0, 0);
            this.controlWizardPurchase.MinimumSize = new System.Drawing.Size(742, 441);
            this.controlWizardPurchase.Name = "controlWizardPurchase";
            this.controlWizardPurchase.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.controlWizardPurchase.Size = new System.Drawing.Size(754, 559);
            this.controlWizardPurchase.TabIndex = 1;
            this.controlWizardPurchase.Visible = false;
            // 
            // controlWizardThankYou
            // 
            this.controlWizardThankYou.BackColor = System.Drawing.Color.Transparent;
            this.controlWizardThankYou.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlWizardThankYou.Location = new System.Drawing.Point(0, 0);
            this.controlWizardThankYou.MaximumSize = new System.Drawing.Size(742, 441);
            this.controlWizardThankYou.MinimumSize = new System.Drawing.Size(742, 441);
            this.controlWizardThankYou.Name = "controlWizardThankYou";
            this.controlWizardThankYou.Size = new System.Drawing.Size(742, 441);
            this.controlWizardThankYou.TabIndex = 2;
            // 
            // ultraPanelTop
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraPanelTop.Appearance = appearance1;
            // 
            // ultraPanelTop.ClientArea
            // 
            this.ultraPanelTop.ClientArea.Controls.Add(this.ultraLabelTitle);
            this.ultraPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanelTop.Location = new System.Drawing.Point(0, 0);
            this.ultraPanelTop.Name = "ultraPanelTop";
            this.ultraPanelTop.Size = new System.Drawing.Size(754, 64);
            this.ultraPanelTop.TabIndex = 3;
            // 
            // ultraLabelTitle
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelTitle.Appearance = appearance2;
            this.ultraLabelTitle.AutoSize = true;
            this.ultraLabelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabelTitle.Location = new System.Drawing.Point(12, 23);
            this.ultraLabelTitle.Name = "ultraLabelTitle";
            this.ultraLabelTitle.Size = new System.Drawing.Size(332, 19);
            this.ultraLabelTitle.TabIndex = 0;
            this.ultraLabelTitle.Text = "Welcome to the SelmeZo Configuration Wizard";
            this.ultraLabelTitle.UseAppStyling = false;
            // 
            // ultraGroupBoxMainBottom
            // 
            this.ultraGroupBoxMainBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBoxMainBottom.Controls.Add(this.ultraButtonHelp);
            this.ultraGroupBoxMainBottom.Controls.Add(this.panelMainBottomRight);
            this.ultraGroupBoxMainBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBoxMainBottom.Location = new System.Drawing.Point(0, 510);
            this.ultraGroupBoxMainBottom.Name = "ultraGroupBoxMainBottom";
            this.ultraGroupBoxMainBottom.Size = new System.Drawing.Size(754, 49);
            this.ultraGroupBoxMainBottom.TabIndex = 2;
            // 
            // ultraButtonHelp
            // 
            this.ultraButtonHelp.Location = new System.Drawing.Point(12, 11);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 0;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // panelMainBottomRight
            // 
            this.panelMainBottomRight.BackColor = System.Drawing.Color.Transparent;
            this.panelMainBottomRight.Controls.Add(this.ultraButtonFinish);
            this.panelMainBottomRight.Controls.Add(this.ultraButtonBack);
            this.panelMainBottomRight.Controls.Add(this.ultraButtonNext);
            this.panelMainBottomRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelMainBottomRight.Location = new System.Drawing.Point(466, 0);
            this.panelMainBottomRight.Name = "panelMainBottomRight";
            this.panelMainBottomRight.Size = new System.Drawing.Size(287, 48);
            this.panelMainBottomRight.TabIndex = 1;
            // 
            // ultraButtonFinish
            // 
            this.ultraButtonFinish.Location = new System.Drawing.Point(191, 11);
            this.ultraButtonFinish.Name = "ultraButtonFinish";
            this.ultraButtonFinish.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonFinish.TabIndex = 2;
            this.ultraButtonFinish.Text = "&Finish";
            this.ultraButtonFinish.Click += new System.EventHandler(this.ultraButtonFinish_Click);
            // 
            // ultraButtonBack
            // 
            this.ultraButtonBack.Location = new System.Drawing.Point(9, 11);
            this.ultraButtonBack.Name = "ultraButtonBack";
            this.ultraButtonBack.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonBack.TabIndex = 0;
            this.ultraButtonBack.Text = "< &Back";
            this.ultraButtonBack.Visible = false;
            this.ultraButtonBack.Click += new System.EventHandler(this.ultraButtonBack_Click);
            // 
            // ultraButtonNext
            // 
            this.ultraButtonNext.Location = new System.Drawing.Point(100, 11);
            this.ultraButtonNext.Name = "ultraButtonNext";
            this.ultraButtonNext.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonNext.TabIndex = 1;
            this.ultraButtonNext.Text = "&Next >";
            this.ultraButtonNext.Click += new System.EventHandler(this.ultraButtonNext_Click);
            // 
            // ultraTabControl
            // 
            this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl6);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl7);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl8);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl9);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl10);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl11);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl.Name = "ultraTabControl";
            this.ultraTabControl.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ultraPanelTop,
            this.ultraGroupBoxMainBottom});
            this.ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl.Size = new System.Drawing.Size(754, 559);
            this.ultraTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.ultraTabControl.TabIndex = 5;
            ultraTab1.Key = TAB_WELCOME;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "";
            ultraTab2.Key = TAB_UPGRADE;
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "";
            ultraTab3.Key = TAB_THEME;
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "";
            ultraTab4.Key = TAB_PROXY_SETTINGS;
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "";
            ultraTab5.Key = TAB_ADD_GOOGLE_CALENDER;
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "";
            ultraTab6.Key = TAB_ADD_EXCHANGE_CALENDER;
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Text = "";
            ultraTab7.Key = TAB_ADD_PUBLIC_CALENDAR;
            ultraTab7.TabPage = this.ultraTabPageControl7;
            ultraTab7.Text = "";
            ultraTab8.Key = TAB_EMAIL_SETTINGS;
            ultraTab8.TabPage = this.ultraTabPageControl8;
            ultraTab8.Text = "";
            ultraTab9.Key = TAB_TEXT_MESSAGE_SETTINGS;
            ultraTab9.TabPage = this.ultraTabPageControl9;
            ultraTab9.Text = "";
            ultraTab10.Key = TAB_EVENT_DEFAULTS;
            ultraTab10.TabPage = this.ultraTabPageControl10;
            ultraTab10.Text = "";
            ultraTab11.Key = TAB_PURCHASE;
            ultraTab11.TabPage = this.ultraTabPageControl11;
            ultraTab11.Text = "";
            this.ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11});
            this.ultraTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.ultraPanelTop);
            this.ultraTabSharedControlsPage1.Controls.Add(this.ultraGroupBoxMainBottom);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(754, 559);
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(754, 559);
            this.ultraGroupBoxMain.TabIndex = 4;
            // 
            // FormConfigurationWizard
            // 
            this.AcceptButton = this.ultraButtonNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(754, 559);
            this.Controls.Add(this.ultraTabControl);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(770, 597);
            this.Name = "FormConfigurationWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelmeZo Configuration Wizard";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormConfigurationWizard_FormClosed);
            this.Load += new System.EventHandler(this.FormConfigurationWizard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormConfigurationWizard_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabPageControl8.ResumeLayout(false);
            this.ultraTabPageControl9.ResumeLayout(false);
            this.ultraTabPageControl10.ResumeLayout(false);
            this.ultraTabPageControl11.ResumeLayout(false);
            this.ultraPanelTop.ClientArea.ResumeLayout(false);
            this.ultraPanelTop.ClientArea.PerformLayout();
            this.ultraPanelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMainBottom)).EndInit();
            this.ultraGroupBoxMainBottom.ResumeLayout(false);
            this.panelMainBottomRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).EndInit();
            this.ultraTabControl.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private ControlWizardWelcome controlWizardWelcome;
        private ControlAddPublicCalendars controlWizardAddCalendars;
        private ControlWizardEmail controlWizardEmail;
        private ControlWizardTextMessaging controlWizardTextMessaging;
        private ControlWizardDefaults controlWizardDefaults;
        private ControlWizardPurchase controlWizardPurchase;
        private ControlWizardThankYou controlWizardThankYou;
        private ControlWizardUpgrade controlWizardUpgrade;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private ControlWizardProxy controlWizardProxy;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMainBottom;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        private System.Windows.Forms.Panel panelMainBottomRight;
        private Infragistics.Win.Misc.UltraButton ultraButtonFinish;
        private Infragistics.Win.Misc.UltraButton ultraButtonBack;
        private Infragistics.Win.Misc.UltraButton ultraButtonNext;
        private Infragistics.Win.Misc.UltraLabel ultraLabelTitle;
        private ControlWizardAddExchangeCalendar controlWizardAddExchangeCalendar;
        private ControlWizardAddGoogleCalendar controlWizardAddGoogleCalendar1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private ControlWizardAppearanceTheme controlWizardAppearanceTheme;
        private Infragistics.Win.Misc.UltraPanel ultraPanelTop;
    }
}
