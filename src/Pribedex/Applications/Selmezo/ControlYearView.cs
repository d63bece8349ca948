/*
 * Shows a whole calendar year as a grid of months inside a scrolling white panel, and passes the
 * month grid's mouse and key events on to whoever hosts this control. The constructor builds the
 * child controls and then attaches a draw filter that is given the panel. Scrolling is limited so
 * the first month shown is always January.
 */
using System;
using Microsoft.Win32;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

namespace Pribedex.Applications.Selmezo
{
    public class ControlYearView : UserControl
    {
        private IContainer components;
        private UltraPanel ultraPanelMain;
        /// <summary>
        /// Its type is assigned where an UltraMonthViewMulti is expected, so YearViewControl can
        /// hand it out under the base type.
        /// </summary>
        private ControlMultiMonthView ultraMonthViewYear;
        private UltraToolTipManager ultraToolTipManager;
        public event MouseEventHandler MouseClick;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;    
        public UltraMonthViewMulti YearViewControl
        {
            get { return ultraMonthViewYear; }
        }

        public ControlYearView()
        {
            InitializeComponent();
            // This has to come after InitializeComponent, because the month grid does not exist
            // until that call creates it.
            ultraMonthViewYear.DrawFilter = new MonthViewMultiDrawFilter(ultraPanelMain);
        }

        private void ultraMonthViewYear_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.MouseClick != null)
            {
                this.MouseClick(sender, e);
            }
        }

        private void ultraMonthViewYear_DoubleClick(object sender, EventArgs e)
        {
            if (this.DoubleClick != null)
            {
                this.DoubleClick(sender, e);
            }
        }

        /// <summary>
        /// Cancels any scroll that would not start on January. For example, a one-month step from
        /// January would start on February and is cancelled, while a twelve-month step from January
        /// to the next January is allowed.
        /// </summary>
        private void ultraMonthViewYear_BeforeMonthScroll(object sender, BeforeMonthScrollEventArgs e)
        {
            try
            {
                if (e.NewFirstMonth.MonthNumber != 1)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception Ex)
            {
                ErrorHandler.StackError(Ex);
            }
        }

        private void ultraMonthViewYear_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            try
            {
                if (this.MouseEnterElement != null)
                {
                    // This passes this control as the sender, whereas MouseClick, DoubleClick and
                    // KeyDown pass the inner month grid.
                    this.MouseEnterElement(this, e);
                }
            }
            catch
            {
            }
        }

        private void ultraMonthViewYear_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.KeyDown != null)
            {
                this.KeyDown(sender, e);
            }
        }

        private void ultraMonthViewYear_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            if (this.MouseLeaveElement != null)
            {
                this.MouseLeaveElement(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Unhooks the grid's handlers before the base disposal. Any exception here is
                // swallowed so that disposal always continues.
                this.ultraMonthViewYear.MouseClick -= ultraMonthViewYear_MouseClick;
                this.ultraMonthViewYear.BeforeMonthScroll -= ultraMonthViewYear_BeforeMonthScroll;
                this.ultraMonthViewYear.DoubleClick -= ultraMonthViewYear_DoubleClick;
                this.ultraMonthViewYear.MouseEnterElement -= ultraMonthViewYear_MouseEnterElement;
                this.ultraMonthViewYear.KeyDown -= ultraMonthViewYear_KeyDown;
            }
            catch 
            { 
            }
            
            if (disposing && components != null)
            {
                // The container owns the tooltip manager that is created in InitializeComponent.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out 4 by 3 months, which makes twelve months, and hides the month and year scroll
        /// buttons and the trailing days. The grid is 944 by 580, which is larger than the 836 by
        /// 573 panel, so the panel's AutoScroll shows scroll bars.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.ultraPanelMain = new Infragistics.Win.Misc.UltraPanel();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraMonthViewYear = new Pribedex.Applications.Selmezo.ControlMultiMonthView();
            this.ultraPanelMain.ClientArea.SuspendLayout();
            this.ultraPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewYear)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanelMain
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.ultraPanelMain.Appearance = appearance8;
            this.ultraPanelMain.AutoScroll = true;
            this.ultraPanelMain.ClientArea.Controls.Add(this.ultraMonthViewYear);
            this.ultraPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanelMain.Location = new System.Drawing.Point(0, 0);
            this.ultraPanelMain.Name = "ultraPanelMain";
            this.ultraPanelMain.Size = new System.Drawing.Size(836, 573);
            this.ultraPanelMain.TabIndex = 0;
            this.ultraPanelMain.UseAppStyling = false;
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // ultraMonthViewYear
            // 
            this.ultraMonthViewYear.AllowMonthPopup = false;
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.FontData.SizeInPoints = 14F;
            this.ultraMonthViewYear.Appearance = appearance10;
            this.ultraMonthViewYear.BackColor = System.Drawing.Color.White;
            this.ultraMonthViewYear.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraMonthViewYear.CalendarAlign = System.Drawing.ContentAlignment.TopLeft;
            this.ultraMonthViewYear.DayOfWeekDisplayStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekDisplayStyle.Full;
            this.ultraMonthViewYear.Location = new System.Drawing.Point(0, 0);
            this.ultraMonthViewYear.Margin = new System.Windows.Forms.Padding(0);
            this.ultraMonthViewYear.MonthDimensions = new System.Drawing.Size(4, 3);
            this.ultraMonthViewYear.MonthScrollButtonsVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraMonthViewYear.Name = "ultraMonthViewYear";
            this.ultraMonthViewYear.OverrideFontSettings = false;
            this.ultraMonthViewYear.Size = new System.Drawing.Size(944, 580);
            this.ultraMonthViewYear.TabIndex = 1;
            this.ultraMonthViewYear.TrailingDaysVisible = false;
            this.ultraMonthViewYear.WeekNumbersVisible = true;
            this.ultraMonthViewYear.YearScrollButtonsVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraMonthViewYear.BeforeMonthScroll += new Infragistics.Win.UltraWinSchedule.BeforeMonthScrollEventHandler(this.ultraMonthViewYear_BeforeMonthScroll);
            this.ultraMonthViewYear.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraMonthViewYear_MouseEnterElement);
            this.ultraMonthViewYear.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraMonthViewYear_MouseLeaveElement);
            this.ultraMonthViewYear.DoubleClick += new System.EventHandler(this.ultraMonthViewYear_DoubleClick);
            this.ultraMonthViewYear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraMonthViewYear_KeyDown);
            this.ultraMonthViewYear.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ultraMonthViewYear_MouseClick);
            // 
            // ControlYearView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ultraPanelMain);
            this.Name = "ControlYearView";
            this.Size = new System.Drawing.Size(836, 573);
            this.ultraPanelMain.ClientArea.ResumeLayout(false);
            this.ultraPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewYear)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
