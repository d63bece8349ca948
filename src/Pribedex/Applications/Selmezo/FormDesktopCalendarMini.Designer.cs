namespace Pribedex.Applications.Selmezo
{
    partial class FormDesktopCalendarMini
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
            try
            {
                this.ultraButtonFull.Click -= new System.EventHandler(this.ultraButtonFull_Click);
                this.ultraMonthViewMulti.DoubleClick -= new System.EventHandler(this.ultraMonthViewMulti_DoubleClick);
                this.ultraMonthViewMulti.MouseEnterElement -= new Infragistics.Win.UIElementEventHandler(this.ultraMonthViewMulti_MouseEnterElement);
                this.Load -= new System.EventHandler(this.FormDesktopCalendarMini_Load);
                this.Shown -= new System.EventHandler(this.FormDesktopCalendarMini_Shown);
                this.Activated -= new System.EventHandler(this.FormDesktopCalendarMini_Activated);
                this.VisibleChanged -= new System.EventHandler(this.FormDesktopCalendarMini_VisibleChanged);
                this.Move -= new System.EventHandler(this.FormDesktopCalendarMini_Move);
                this.ultraMonthViewMulti.CalendarInfo.AfterActiveDayChanged -= new Infragistics.Win.UltraWinSchedule.AfterActiveDayChangedEventHandler(this.CalendarInfo_AfterActiveDayChanged);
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Switch to Full Desktop Calendar", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraButtonFull = new Infragistics.Win.Misc.UltraButton();
            this.ultraMonthViewMulti = new Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti();
            this.timerDateTooltip = new System.Windows.Forms.Timer(this.components);
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // ultraButtonFull
            // 
            this.ultraButtonFull.AcceptsFocus = false;
            this.ultraButtonFull.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.desktop_calendar_full;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraButtonFull.Appearance = appearance2;
            this.ultraButtonFull.ButtonStyle = Infragistics.Win.UIElementButtonStyle.SoftFlat;
            appearance4.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.desktop_calendar_full_hottrack;
            this.ultraButtonFull.HotTrackAppearance = appearance4;
            this.ultraButtonFull.Location = new System.Drawing.Point(226, 213);
            this.ultraButtonFull.Name = "ultraButtonFull";
            appearance5.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.desktop_calendar_full_pressed;
            this.ultraButtonFull.PressedAppearance = appearance5;
            this.ultraButtonFull.ShapeImage = global::Pribedex.Applications.Selmezo.Properties.Resources.desktop_calendar_full;
            this.ultraButtonFull.ShowFocusRect = false;
            this.ultraButtonFull.ShowOutline = false;
            this.ultraButtonFull.Size = new System.Drawing.Size(16, 16);
            this.ultraButtonFull.TabIndex = 16;
            ultraToolTipInfo1.ToolTipText = "Switch to Full Desktop Calendar";
            this.ultraToolTipManager.SetUltraToolTip(this.ultraButtonFull, ultraToolTipInfo1);
            this.ultraButtonFull.UseAppStyling = false;
            this.ultraButtonFull.Click += new System.EventHandler(this.ultraButtonFull_Click);
            // 
            // ultraMonthViewMulti
            // 
            appearance3.FontData.SizeInPoints = 14F;
            this.ultraMonthViewMulti.Appearance = appearance3;
            this.ultraMonthViewMulti.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraMonthViewMulti.CalendarAlign = System.Drawing.ContentAlignment.TopLeft;
            this.ultraMonthViewMulti.Location = new System.Drawing.Point(5, 5);
            this.ultraMonthViewMulti.Margin = new System.Windows.Forms.Padding(0);
            this.ultraMonthViewMulti.Name = "ultraMonthViewMulti";
            this.ultraMonthViewMulti.Size = new System.Drawing.Size(236, 210);
            this.ultraMonthViewMulti.StyleLibraryName = "Midnight";
            this.ultraMonthViewMulti.TabIndex = 1;
            this.ultraMonthViewMulti.WeekNumbersVisible = true;
            this.ultraMonthViewMulti.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraMonthViewMulti_MouseEnterElement);
            this.ultraMonthViewMulti.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraMonthViewMulti_MouseLeaveElement);
            this.ultraMonthViewMulti.DoubleClick += new System.EventHandler(this.ultraMonthViewMulti_DoubleClick);
            this.ultraMonthViewMulti.MouseMove += ultraMonthViewMulti_MouseMove;
            // 
            // timerDateTooltip
            // 
            this.timerDateTooltip.Interval = 1000;
            this.timerDateTooltip.Tick += new System.EventHandler(this.timerDateTooltip_Tick);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 30000;
            this.timerRefresh.Tick += timerRefresh_Tick;
            // 
            // FormDesktopCalendarMini
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(247, 232);
            this.ControlBox = false;
            this.Controls.Add(this.ultraButtonFull);
            this.Controls.Add(this.ultraMonthViewMulti);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDesktopCalendarMini";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormDesktopCalendarMini";
            this.Activated += new System.EventHandler(this.FormDesktopCalendarMini_Activated);
            this.Load += new System.EventHandler(this.FormDesktopCalendarMini_Load);
            this.Shown += new System.EventHandler(this.FormDesktopCalendarMini_Shown);
            this.VisibleChanged += new System.EventHandler(this.FormDesktopCalendarMini_VisibleChanged);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormDesktopCalendarMini_MouseMove);
            this.Move += new System.EventHandler(this.FormDesktopCalendarMini_Move);
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti ultraMonthViewMulti;
        private System.Windows.Forms.Timer timerDateTooltip;
        private Infragistics.Win.Misc.UltraButton ultraButtonFull;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
