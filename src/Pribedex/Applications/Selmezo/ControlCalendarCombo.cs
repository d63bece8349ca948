/*
 * Extends the Infragistics calendar combo so that, once a main form exists, it shares that form's
 * CalendarInfo, shows three months in a single column, and pops up a delayed tooltip for days that
 * have appointments. Entering a day element in the drop-down fills the tooltip and restarts a 900
 * ms timer. The timer's tick shows the tooltip. Leaving an element or closing the drop-down stops
 * the timer and hides the tooltip. Setting Value also scrolls the drop-down so the chosen month
 * sits in the middle of the three.
 */
namespace Pribedex.Applications.Selmezo
{
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinSchedule;
    using Infragistics.Win.UltraWinToolTip;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Day = Infragistics.Win.UltraWinSchedule.Day;

    public class ControlCalendarCombo : UltraCalendarCombo
    {
        /// <summary>
        /// Owned by components through InitializeComponent, so it is disposed when components is
        /// disposed in Dispose(true).
        /// </summary>
        private UltraToolTipManager ultraToolTipManager;
        private IContainer components;
        /// <summary>
        /// Only created when a main form exists. Otherwise it stays null, which is why Dispose
        /// checks it.
        /// </summary>
        private Timer m_tooltipTimer;

        public object Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                base.Value = value;
                // Only DateTime values move the visible months. Any other value just goes to the
                // base property.
                if (value is DateTime)
                {
                    DateTime time = (DateTime)value;
                    // Year 1 values are skipped because stepping back a month from January of year
                    // 1 would fall below DateTime.MinValue and throw.
                    if (time.Year > 1)
                    {
                        // Starts the display one month early so that, with three months shown, the
                        // selected month is in the middle. For example, 15 March gives FirstMonth
                        // February, so February, March and April are shown.
                        time = time.AddMonths(-1);
                        base.FirstMonth = Utilities.CalendarInfo.GetMonth(time);
                    }
                }
            }
        }

        private Point m_mouseLocation = new Point(0, 0);

        public ControlCalendarCombo()
        {
            this.InitializeComponent();
            // All setup depends on the main form, because the combo borrows its CalendarInfo.
            // Without it, the combo keeps the base defaults and no hover handlers are attached.
            if (Utilities.MainForm != null)
            {
                this.m_tooltipTimer = new Timer();
                // Delay in milliseconds between entering a day with appointments and the tooltip
                // appearing.
                this.m_tooltipTimer.Interval = 900;
                base.CalendarInfo = Utilities.MainForm.CalendarInfo;
                base.DrawFilter = new MonthViewMultiDrawFilter();
                if (ProgramSettings.ShowWeekNumbers)
                {
                    base.WeekNumbersVisible = true;
                }
                else
                {
                    base.WeekNumbersVisible = false;
                }
                // One column of three months, which the Value setter relies on to centre the
                // selected month.
                base.MonthDimensions = new Size(1, 3);
                base.YearScrollButtonsVisible = DefaultableBoolean.True;
                this.m_tooltipTimer.Tick += new EventHandler(this.TooltipTimer_Tick);
                base.MonthCalendarControl.MouseMove += new MouseEventHandler(this.MonthCalendarControl_MouseMove);
                base.MonthPopupControl.MonthViewMulti.MouseEnterElement += new UIElementEventHandler(this.MonthViewMulti_MouseEnterElement);
                base.MonthPopupControl.MouseLeaveElement += new UIElementEventHandler(this.MonthPopupControl_MouseLeaveElement);
            }
        }

        private void TooltipTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped first so the tooltip is shown once per hover rather than on every
                // interval.
                this.m_tooltipTimer.Stop();
                this.ultraToolTipManager.ShowToolTip(this, false);
            }
            catch (Exception exception)
            {
                ErrorHandler.DisplayError(exception);
            }
        }

        protected override void OnAfterCloseUp(EventArgs e)
        {
            try
            {
                // Cancels a pending tick and hides any open tooltip, so nothing pops up over a
                // closed drop-down.
                this.m_tooltipTimer.Stop();
                this.ultraToolTipManager.HideToolTip();
                base.OnAfterCloseUp(e);
            }
            catch (Exception exception)
            {
                ErrorHandler.DisplayError(exception);
            }
        }

        private void MonthCalendarControl_MouseMove(object sender, MouseEventArgs e)
        {
            this.m_mouseLocation = e.Location;
        }

        private void MonthViewMulti_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (base.DroppedDown)
                {
                    this.m_mouseLocation = e.Location;
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Removing a newly built delegate works because delegates bound to the same method and
            // instance compare equal.
            base.MonthCalendarControl.MouseMove -= new MouseEventHandler(this.MonthCalendarControl_MouseMove);
            base.MonthPopupControl.MonthViewMulti.MouseEnterElement -= new UIElementEventHandler(this.MonthViewMulti_MouseEnterElement);
            base.MonthPopupControl.MouseLeaveElement -= new UIElementEventHandler(this.MonthPopupControl_MouseLeaveElement);
            if (this.m_tooltipTimer != null)
            {
                this.m_tooltipTimer.Tick -= new EventHandler(this.TooltipTimer_Tick);
                this.m_tooltipTimer.Stop();
                this.m_tooltipTimer.Dispose();
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void MonthPopupControl_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            try
            {
                this.m_tooltipTimer.Stop();
                this.ultraToolTipManager.HideToolTip();
            }
            catch (Exception exception)
            {
                ErrorHandler.DisplayError(exception);
            }
        }

        private void MonthViewMulti_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            try
            {
                // Re-syncs with the main form each time, in case the main form has replaced its
                // CalendarInfo since construction.
                if (base.CalendarInfo != Utilities.MainForm.CalendarInfo)
                {
                    base.CalendarInfo = Utilities.MainForm.CalendarInfo;
                }
                if (base.DroppedDown && (this.ultraToolTipManager != null))
                {
                    // Null when the hovered element is not part of a day, such as a header or a
                    // scroll button. That case falls to the clearing branch below.
                    Day context = e.Element.GetContext(typeof(Day)) as Day;
                    if (context != null)
                    {
                        UltraToolTipInfo toolTipInfo = this.ultraToolTipManager.GetUltraToolTip(this);
                        if (context.Appointments.Count > 0)
                        {
                            Utilities.UpdateDayTooltip(toolTipInfo, context, -1);
                            this.ultraToolTipManager.SetUltraToolTip(this, toolTipInfo);
                            this.ultraToolTipManager.AutoPopDelay = 0;
                            this.m_tooltipTimer.Stop();
                            // Stop then Start restarts the 900 ms countdown, so moving across
                            // several busy days shows only the last one's tooltip.
                            this.m_tooltipTimer.Start();
                        }
                        else
                        {
                            this.m_tooltipTimer.Stop();
                            // Text, title, formatted text and image are all cleared so a day
                            // without appointments cannot show the previous day's content.
                            toolTipInfo.ToolTipText = "";
                            toolTipInfo.ToolTipTitle = "";
                            toolTipInfo.ToolTipTextFormatted = "";
                            toolTipInfo.Appearance.ResetImage();
                            this.ultraToolTipManager.HideToolTip();
                            this.ultraToolTipManager.AutoPopDelay = 0;
                        }
                    }
                    else
                    {
                        this.m_tooltipTimer.Stop();
                        UltraToolTipInfo toolTipInfo = this.ultraToolTipManager.GetUltraToolTip(this);
                        toolTipInfo.ToolTipText = "";
                        toolTipInfo.ToolTipTitle = "";
                        toolTipInfo.ToolTipTextFormatted = "";
                        toolTipInfo.Appearance.ResetImage();
                        this.ultraToolTipManager.HideToolTip();
                        this.ultraToolTipManager.AutoPopDelay = 0;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates the tooltip manager inside components and binds it to this control as its
        /// containing control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // ultraToolTipManager
            this.ultraToolTipManager.ContainingControl = this;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
