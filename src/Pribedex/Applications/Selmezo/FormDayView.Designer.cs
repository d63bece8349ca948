namespace Pribedex.Applications.Selmezo
{
    partial class FormDayView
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
            if (this.m_calendarInfo != null)
            {
                this.m_calendarInfo.AfterSelectedDateRangeChange -= new System.EventHandler(this.calendarInfo_AfterSelectedDateRangeChange);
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDayView));
            this.ultraDayView = new ControlDayView();
            this.controlDateNavigator = new ControlDateNavigator();
            this.timerTooltip = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDayView)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDayView
            // 
            this.ultraDayView.AllowColumnResizing = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDayView.AllowDrop = true;
            this.ultraDayView.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraDayView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraDayView.Location = new System.Drawing.Point(0, 34);
            this.ultraDayView.MaximumVisibleDays = 14;
            this.ultraDayView.Name = "ultraDayView";
            appearance3.BackColor = System.Drawing.Color.Gainsboro;
            this.ultraDayView.NonWorkingHourTimeSlotAppearance = appearance3;
            this.ultraDayView.ShowClickToAddIndicator = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDayView.Size = new System.Drawing.Size(870, 613);
            this.ultraDayView.TabIndex = 1;
            this.ultraDayView.Text = "Day Planner";
            this.ultraDayView.TimeSlotDescriptorLabelStyle = Infragistics.Win.UltraWinSchedule.TimeSlotDescriptorLabelStyle.TimeRangeOnly;
            this.ultraDayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.HalfHour;
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraDayView.WorkingHourTimeSlotAppearance = appearance1;
            this.ultraDayView.MouseWheelMoved += new System.Windows.Forms.MouseEventHandler(this.ultraDayView_MouseWheelMoved);
            this.ultraDayView.BeforeAppointmentEdited += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditedEventHandler(this.ultraDayView_BeforeAppointmentEdited);
            this.ultraDayView.AfterAppointmentEdited += new Infragistics.Win.UltraWinSchedule.AfterAppointmentEditedEventHandler(this.ultraDayView_AfterAppointmentEdited);
            this.ultraDayView.BeforeAppointmentToolTipDisplayed += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentToolTipDisplayedEventHandler(this.ultraDayView_BeforeAppointmentToolTipDisplayed);
            this.ultraDayView.AppointmentsDragging += new Infragistics.Win.UltraWinSchedule.AppointmentsDraggingHandler(this.ultraDayView_AppointmentsDragging);
            this.ultraDayView.AppointmentResizing += new Infragistics.Win.UltraWinSchedule.AppointmentResizingHandler(this.ultraDayView_AppointmentResizing);
            this.ultraDayView.AppointmentsDragDrop += new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(this.ultraDayView_AppointmentsDragDrop);
            this.ultraDayView.AppointmentResized += new Infragistics.Win.UltraWinSchedule.AppointmentResizedHandler(this.ultraDayView_AppointmentResized);
            this.ultraDayView.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraDayView_MouseEnterElement);
            this.ultraDayView.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraDayView_MouseLeaveElement);
            this.ultraDayView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ultraDayView_DragDrop);
            this.ultraDayView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ultraDayView_DragEnter);
            this.ultraDayView.DragOver += new System.Windows.Forms.DragEventHandler(this.ultraDayView_DragOver);
            this.ultraDayView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraDayView_KeyDown);
            this.ultraDayView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraDayView_MouseDown);
            // 
            // controlDateNavigator
            // 
            this.controlDateNavigator.BackColor = System.Drawing.Color.Transparent;
            this.controlDateNavigator.Dock = System.Windows.Forms.DockStyle.Top;
            this.controlDateNavigator.EnableZoomIn = true;
            this.controlDateNavigator.EnableZoomOut = true;
            this.controlDateNavigator.Location = new System.Drawing.Point(0, 0);
            this.controlDateNavigator.Name = "controlDateNavigator";
            this.controlDateNavigator.Size = new System.Drawing.Size(870, 34);
            this.controlDateNavigator.TabIndex = 2;
            this.controlDateNavigator.View = ControlDateNavigator.ViewType.MONTH;
            this.controlDateNavigator.NavigateBackward += new System.EventHandler(this.controlDateNavigator_NavigateBackward);
            this.controlDateNavigator.NavigateForward += new System.EventHandler(this.controlDateNavigator_NavigateForward);
            this.controlDateNavigator.SettingsButtonClicked += new System.EventHandler(this.controlDateNavigator_SettingsButtonClicked);
            this.controlDateNavigator.ZoomOutClick += new System.EventHandler(this.controlDateNavigator_ZoomOutClick);
            this.controlDateNavigator.ZoomInClick += new System.EventHandler(this.controlDateNavigator_ZoomInClick);
            // 
            // timerTooltip
            // 
            this.timerTooltip.Interval = 1000;
            this.timerTooltip.Tick += new System.EventHandler(this.timerTooltip_Tick);
            // 
            // FormDayView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.ClientSize = new System.Drawing.Size(870, 647);
            this.Controls.Add(this.ultraDayView);
            this.Controls.Add(this.controlDateNavigator);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDayView";
            this.ShowInTaskbar = false;
            this.Text = "Day";
            this.Resize += new System.EventHandler(this.FormDayView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDayView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ControlDayView ultraDayView;
        private ControlDateNavigator controlDateNavigator;
        private System.Windows.Forms.Timer timerTooltip;

    }
}
