using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Documents.Report;
using Infragistics.Documents.Report.Band;
using Infragistics.Documents.Report.Section;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The print window's construction: the state its other pieces share, the controls
    /// InitializeComponent creates (print style, range, layout options of each style, the
    /// documents and dialogs), and the filling of the controls from the print settings. The main
    /// window opens it through <see cref="FormMain.ShowPrintSettingsDialog"/>.
    /// </summary>
    public partial class FormPrint : LocalizableForm
    {
        #region State

        private FormMain m_mainForm;
        private UltraCalendarInfo m_calendarInfo;
        private bool m_processEvents = true;
        private bool m_printPreviewCommanded;
        private bool m_saveAsPDF;
        private string m_pdfFilename = "";
        private Report m_pdfReport;
        private ISection m_pdfSection;
        private IBand m_pdfBand;
        private DateTime m_startDate = DateTime.Today;
        private DateTime m_endDate = DateTime.Today;
        private MonthViewCreationOverrides m_creationOverrides = new MonthViewCreationOverrides();
        private MonthViewSingleCreationFilter m_creationFilter;

        #endregion

        #region Controls

        private IContainer components;
        private PageSetupDialog pageSetupDialog;
        private PrintDialog printDialog;
        private UltraButton ultraButtonClose;
        private UltraButton ultraButtonHelp;
        private UltraButton ultraButtonPageSetup;
        private UltraButton ultraButtonPrint;
        private UltraCalendarCombo ultraCalendarComboEndDate;
        private UltraCalendarCombo ultraCalendarComboStartDate;
        private UltraCheckEditor ultraCheckEditorAutoPreview;
        private UltraCheckEditor ultraCheckEditorColor;
        private UltraCheckEditor ultraCheckEditorColorFirstColumn;
        private UltraCheckEditor ultraCheckEditorDailyShowDescriptions;
        private UltraCheckEditor ultraCheckEditorDailyShowTimes;
        private UltraCheckEditor ultraCheckEditorDateColors;
        private UltraCheckEditor ultraCheckEditorDetailsBreak;
        private UltraCheckEditor ultraCheckEditorExcludeNonWorkingDays;
        private UltraCheckEditor ultraCheckEditorFontSize;
        private UltraCheckEditor ultraCheckEditorIncludeDateHeader;
        private UltraCheckEditor ultraCheckEditorMemoBreak;
        private UltraCheckEditor ultraCheckEditorMonthlyCompressWeekends;
        private UltraCheckEditor ultraCheckEditorMonthlyWrapText;
        private UltraCheckEditor ultraCheckEditorShadeDates;
        private UltraCheckEditor ultraCheckEditorWeek2Pages;
        private UltraCheckEditor ultraCheckEditorWeeklyShowDescriptions;
        private UltraCheckEditor ultraCheckEditorWeeklyShowTimes;
        private UltraCheckEditor ultraCheckEditorWeeklyWrapText;
        private UltraComboEditor ultraComboEditorDailyEndTime;
        private UltraComboEditor ultraComboEditorDailyStartTime;
        private UltraComboEditor ultraComboEditorDetailsBreak;
        private UltraComboEditor ultraComboEditorFontSize;
        private UltraComboEditor ultraComboEditorListContent;
        private UltraComboEditor ultraComboEditorMemoBreak;
        private UltraComboEditor ultraComboEditorMonthlyDetailLevel;
        private UltraComboEditor ultraComboEditorMonthlyLayoutStyle;
        private UltraComboEditor ultraComboEditorPrintStyle;
        private UltraComboEditor ultraComboEditorShowRange;
        private UltraComboEditor ultraComboEditorShowRangeTasks;
        private UltraComboEditor ultraComboEditorTriFoldCenter;
        private UltraComboEditor ultraComboEditorTriFoldLeft;
        private UltraComboEditor ultraComboEditorTriFoldRight;
        private UltraComboEditor ultraComboEditorWeeklyDetailLevel;
        private UltraComboEditor ultraComboEditorWeeklyEndTime;
        private UltraComboEditor ultraComboEditorWeeklyLayoutStyle;
        private UltraComboEditor ultraComboEditorWeeklyStartTime;
        private UltraFormattedLinkLabel ultraFormattedLinkLabelProWrap;
        private UltraGroupBox ultraGroupBoxDailyLayout;
        private UltraGroupBox ultraGroupBoxDetailsLayout;
        private UltraGroupBox ultraGroupBoxListLayout;
        private UltraGroupBox ultraGroupBoxMemoLayout;
        private UltraGroupBox ultraGroupBoxMonthlyLayout;
        private UltraGroupBox ultraGroupBoxOptions;
        private UltraGroupBox ultraGroupBoxRange;
        private UltraGroupBox ultraGroupBoxRangeTasks;
        private UltraGroupBox ultraGroupBoxTriFoldLayout;
        private UltraGroupBox ultraGroupBoxWeeklyLayout;
        private UltraLabel ultraLabelDateRange;
        private UltraLabel ultraLabelPrintRangeTasks;
        private UltraLabel ultraLabelPrintStyle;
        private UltraLabel ultraLabelRange;
        private UltraLabel ultraLabelTitle;
        private UltraLabel ultraLabelTo;
        private UltraPrintDocument ultraPrintDocumentScreen;
        private UltraPrintPreviewDialog ultraPrintPreviewDialog;
        private UltraSchedulePrintDocument ultraSchedulePrintDocument;
        private UltraTextEditor ultraTextEditorTitle;
        private UltraToolbarsManager ultraToolbarsManager;
        private UltraToolbarsDockArea _FormPrint_Toolbars_Dock_Area_Top;

        #endregion

        /// <summary>
        /// Creates the print window on the main window's calendar.
        /// </summary>
        /// <param name="mainForm">The main window.</param>
        /// <param name="printPreview">True to show the print preview as soon as the window is shown.</param>
        /// <param name="pdfFilename">The PDF file the printed pages are written to, or an empty string to print on paper.</param>
        public FormPrint(FormMain mainForm, bool printPreview, string pdfFilename)
        {
            m_mainForm = mainForm;
            m_calendarInfo = mainForm.CalendarInfo;
            m_printPreviewCommanded = printPreview;
            m_pdfFilename = pdfFilename ?? "";
            m_saveAsPDF = m_pdfFilename.Length > 0;
            StartPdfReport();
            m_creationFilter = new MonthViewSingleCreationFilter(false, m_creationOverrides);

            InitializeComponent();

            // The page settings saved when the window last closed.
            try
            {
                ultraSchedulePrintDocument.LoadComponentSettings();
                ultraPrintDocumentScreen.LoadComponentSettings();
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
            }

            m_processEvents = false;
            InitializeControls();
            m_processEvents = true;
            UpdatePrintDocument();
        }

        /// <summary>
        /// Begins the report the PDF is written from (when saving as PDF). Each print run of the
        /// schedule document (the preview drawing its pages again after a change) begins it anew,
        /// so the PDF holds the pages of the last run once.
        /// </summary>
        private void StartPdfReport()
        {
            if (m_saveAsPDF)
            {
                m_pdfReport = new Report();
                m_pdfSection = m_pdfReport.AddSection();
                m_pdfBand = m_pdfSection.AddBand();
            }
        }

        private void ultraSchedulePrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            StartPdfReport();
        }

        /// <summary>
        /// Gets the schedule print document the window sets up.
        /// </summary>
        public UltraSchedulePrintDocument SchedulePrintDocument
        {
            get { return ultraSchedulePrintDocument; }
        }

        /// <summary>
        /// Fills the controls from the print settings: colour, the layout options of each style,
        /// the font size override, the page settings and the range, then selects the monthly style
        /// and works out its dates. Handling of control changes is left as the caller set it.
        /// </summary>
        private void InitializeControls()
        {
            ultraCheckEditorColor.Checked = ProgramSettings.PrintInColor;
            ultraCheckEditorColorFirstColumn.Checked = ProgramSettings.PrintOnlyFirstColumnInColor;
            GridPrintDrawFilter.ColorFirstColumnOnly = ProgramSettings.PrintOnlyFirstColumnInColor;
            ultraCheckEditorShadeDates.Checked = ProgramSettings.PrintMonthShadeDatesInOtherMonths;
            ultraCheckEditorDailyShowTimes.Checked = ProgramSettings.PrintDayTimes;
            ultraCheckEditorDailyShowDescriptions.Checked = ProgramSettings.PrintDayDescriptions;
            ultraCheckEditorWeeklyShowTimes.Checked = ProgramSettings.PrintWeekTimes;
            ultraCheckEditorWeeklyShowDescriptions.Checked = ProgramSettings.PrintWeekDescriptions;
            ultraCheckEditorMonthlyWrapText.Checked = ProgramSettings.PrintMonthWordWrap;
            ultraCheckEditorWeeklyWrapText.Checked = ProgramSettings.PrintWeekWordWrap;

            // The detail level combos list the levels after the first, so the index is one less.
            ultraComboEditorMonthlyDetailLevel.SelectedIndex = Math.Max(0, (int)ProgramSettings.PrintMonthDetailLevel - 1);
            ultraComboEditorWeeklyDetailLevel.SelectedIndex = Math.Max(0, (int)ProgramSettings.PrintWeekDetailLevel - 1);
            ultraComboEditorMonthlyLayoutStyle.Value = ProgramSettings.PrintMonthHideOverflow ? "Whole month without overflow" : "Whole month with overflow";
            // The weekly style's value is set before its handler is joined: its options follow it here.
            ultraComboEditorWeeklyLayoutStyle_ValueChanged(this, EventArgs.Empty);

            int fontSize = ProgramSettings.PrintMonthFontSizeOverride;
            ultraCheckEditorFontSize.Checked = fontSize > 0;
            ultraComboEditorFontSize.Enabled = fontSize > 0;
            // The size shown while unticked is no choice: its handler, which stores every size
            // change, is left out while the box is filled.
            ultraComboEditorFontSize.ValueChanged -= ultraComboEditorMonthFontSize_ValueChanged;
            ultraComboEditorFontSize.Text = (fontSize > 0 ? fontSize : 9).ToString();
            ultraComboEditorFontSize.ValueChanged += ultraComboEditorMonthFontSize_ValueChanged;
            m_creationOverrides.FontSize = fontSize;

            PageSettings page = ultraSchedulePrintDocument.DefaultPageSettings;
            page.Landscape = ProgramSettings.PrintOrientationLandscape;
            if (ProgramSettings.PrintMarginLeft > 0 || ProgramSettings.PrintMarginTop > 0)
                page.Margins = new System.Drawing.Printing.Margins(ProgramSettings.PrintMarginLeft, ProgramSettings.PrintMarginRight, ProgramSettings.PrintMarginTop, ProgramSettings.PrintMarginBottom);

            if (ProgramSettings.PrintStartDate.Year > 1)
            {
                m_startDate = ProgramSettings.PrintStartDate;
                m_endDate = ProgramSettings.PrintEndDate;
            }
            ultraCalendarComboStartDate.Value = m_startDate;
            ultraCalendarComboEndDate.Value = m_endDate;

            if (ultraComboEditorPrintStyle.Value == null)
                ultraComboEditorPrintStyle.Value = PrintStyleType.MONTHLY;
            ultraGroupBoxMonthlyLayout.Visible = (PrintStyleType)ultraComboEditorPrintStyle.Value == PrintStyleType.MONTHLY;
            ultraComboEditorShowRange.Value = ProgramSettings.PrintRangeMonthly;
            if (ultraComboEditorShowRange.Value == null)
                ultraComboEditorShowRange.Value = "This calendar month";
            UpdateAvailableDateRanges();
            UpdateDateRange();
        }

        #region InitializeComponent

        private static void AddItems(UltraComboEditor combo, params string[] items)
        {
            foreach (string item in items)
                combo.Items.Add(item, item);
        }

        private static void Place(Control parent, Control control, int x, int y, int width)
        {
            control.Location = new Point(x, y);
            control.Width = width;
            parent.Controls.Add(control);
        }

        private static UltraGroupBox LayoutBox(Control parent, string text)
        {
            UltraGroupBox box = new UltraGroupBox();
            box.Text = text;
            box.SetBounds(8, 184, 384, 150);
            box.Visible = false;
            parent.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// Creates the controls: title and print style; the range boxes for dates and for tasks;
        /// one layout box a style (daily, weekly, monthly, tri-fold, details, memo, list); the
        /// shared options; the buttons, the toolbar with the settings commands, the documents and
        /// the dialogs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pageSetupDialog = new PageSetupDialog();
            this.printDialog = new PrintDialog();
            this.ultraButtonClose = new UltraButton();
            this.ultraButtonHelp = new UltraButton();
            this.ultraButtonPageSetup = new UltraButton();
            this.ultraButtonPrint = new UltraButton();
            this.ultraCalendarComboEndDate = new UltraCalendarCombo();
            this.ultraCalendarComboStartDate = new UltraCalendarCombo();
            this.ultraCheckEditorAutoPreview = new UltraCheckEditor();
            this.ultraCheckEditorColor = new UltraCheckEditor();
            this.ultraCheckEditorColorFirstColumn = new UltraCheckEditor();
            this.ultraCheckEditorDailyShowDescriptions = new UltraCheckEditor();
            this.ultraCheckEditorDailyShowTimes = new UltraCheckEditor();
            this.ultraCheckEditorDateColors = new UltraCheckEditor();
            this.ultraCheckEditorDetailsBreak = new UltraCheckEditor();
            this.ultraCheckEditorExcludeNonWorkingDays = new UltraCheckEditor();
            this.ultraCheckEditorFontSize = new UltraCheckEditor();
            this.ultraCheckEditorIncludeDateHeader = new UltraCheckEditor();
            this.ultraCheckEditorMemoBreak = new UltraCheckEditor();
            this.ultraCheckEditorMonthlyCompressWeekends = new UltraCheckEditor();
            this.ultraCheckEditorMonthlyWrapText = new UltraCheckEditor();
            this.ultraCheckEditorShadeDates = new UltraCheckEditor();
            this.ultraCheckEditorWeek2Pages = new UltraCheckEditor();
            this.ultraCheckEditorWeeklyShowDescriptions = new UltraCheckEditor();
            this.ultraCheckEditorWeeklyShowTimes = new UltraCheckEditor();
            this.ultraCheckEditorWeeklyWrapText = new UltraCheckEditor();
            this.ultraComboEditorDailyEndTime = new UltraComboEditor();
            this.ultraComboEditorDailyStartTime = new UltraComboEditor();
            this.ultraComboEditorDetailsBreak = new UltraComboEditor();
            this.ultraComboEditorFontSize = new UltraComboEditor();
            this.ultraComboEditorListContent = new UltraComboEditor();
            this.ultraComboEditorMemoBreak = new UltraComboEditor();
            this.ultraComboEditorMonthlyDetailLevel = new UltraComboEditor();
            this.ultraComboEditorMonthlyLayoutStyle = new UltraComboEditor();
            this.ultraComboEditorPrintStyle = new UltraComboEditor();
            this.ultraComboEditorShowRange = new UltraComboEditor();
            this.ultraComboEditorShowRangeTasks = new UltraComboEditor();
            this.ultraComboEditorTriFoldCenter = new UltraComboEditor();
            this.ultraComboEditorTriFoldLeft = new UltraComboEditor();
            this.ultraComboEditorTriFoldRight = new UltraComboEditor();
            this.ultraComboEditorWeeklyDetailLevel = new UltraComboEditor();
            this.ultraComboEditorWeeklyEndTime = new UltraComboEditor();
            this.ultraComboEditorWeeklyLayoutStyle = new UltraComboEditor();
            this.ultraComboEditorWeeklyStartTime = new UltraComboEditor();
            this.ultraFormattedLinkLabelProWrap = new UltraFormattedLinkLabel();
            this.ultraGroupBoxOptions = new UltraGroupBox();
            this.ultraGroupBoxRange = new UltraGroupBox();
            this.ultraGroupBoxRangeTasks = new UltraGroupBox();
            this.ultraLabelDateRange = new UltraLabel();
            this.ultraLabelPrintRangeTasks = new UltraLabel();
            this.ultraLabelPrintStyle = new UltraLabel();
            this.ultraLabelRange = new UltraLabel();
            this.ultraLabelTitle = new UltraLabel();
            this.ultraLabelTo = new UltraLabel();
            this.ultraPrintDocumentScreen = new UltraPrintDocument(this.components);
            this.ultraPrintPreviewDialog = new UltraPrintPreviewDialog(this.components);
            this.ultraSchedulePrintDocument = new UltraSchedulePrintDocument();
            this.ultraTextEditorTitle = new UltraTextEditor();
            this.ultraToolbarsManager = new UltraToolbarsManager();

            this.SuspendLayout();

            // Title and print style
            this.ultraLabelTitle.Text = "Title:";
            Place(this, this.ultraLabelTitle, 8, 40, 80);
            Place(this, this.ultraTextEditorTitle, 92, 38, 300);
            this.ultraLabelPrintStyle.Text = "Print style:";
            Place(this, this.ultraLabelPrintStyle, 8, 68, 80);
            Place(this, this.ultraComboEditorPrintStyle, 92, 66, 300);
            this.ultraComboEditorPrintStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditorPrintStyle.Items.Add(PrintStyleType.DAILY, "Daily");
            this.ultraComboEditorPrintStyle.Items.Add(PrintStyleType.WEEKLY, "Weekly");
            this.ultraComboEditorPrintStyle.Items.Add(PrintStyleType.MONTHLY, "Monthly");
            this.ultraComboEditorPrintStyle.Items.Add(PrintStyleType.YEARLY, "Yearly");
            this.ultraComboEditorPrintStyle.Items.Add(PrintStyleType.TIMELINE, "Timeline");
            this.ultraComboEditorPrintStyle.Items.Add(PrintStyleType.DETAILS, "Details");
            this.ultraComboEditorPrintStyle.Items.Add(PrintStyleType.MEMO, "Memo");
            this.ultraComboEditorPrintStyle.Items.Add(PrintStyleType.LIST, "List");
            this.ultraComboEditorPrintStyle.Items.Add(PrintStyleType.TRIFOLD, "Tri-fold");
            this.ultraComboEditorPrintStyle.Items.Add(PrintStyleType.CALENDAR_VIEW, "Calendar view");
            this.ultraComboEditorPrintStyle.Value = PrintStyleType.MONTHLY;

            // Date range
            this.ultraGroupBoxRange.Text = "Range";
            this.ultraGroupBoxRange.SetBounds(8, 96, 384, 84);
            this.Controls.Add(this.ultraGroupBoxRange);
            this.ultraLabelRange.Text = "Show:";
            Place(this.ultraGroupBoxRange, this.ultraLabelRange, 8, 22, 60);
            Place(this.ultraGroupBoxRange, this.ultraComboEditorShowRange, 72, 20, 300);
            this.ultraComboEditorShowRange.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            AddItems(this.ultraComboEditorShowRange, "The selected dates", "Today", "Tomorrow", "This week", "The next 7 days", "The next 14 days",
                "The next 31 days", "The next 90 days", "The next 180 days", "The next 365 days", "Previous month", "This calendar month",
                "This month and the next", "Next month", "This calendar year", "A range of dates");
            this.ultraLabelDateRange.Text = "Dates:";
            Place(this.ultraGroupBoxRange, this.ultraLabelDateRange, 8, 50, 60);
            Place(this.ultraGroupBoxRange, this.ultraCalendarComboStartDate, 72, 48, 135);
            this.ultraLabelTo.Text = "to";
            Place(this.ultraGroupBoxRange, this.ultraLabelTo, 210, 50, 24);
            Place(this.ultraGroupBoxRange, this.ultraCalendarComboEndDate, 237, 48, 135);

            // Task range (list style)
            this.ultraGroupBoxRangeTasks.Text = "Tasks";
            this.ultraGroupBoxRangeTasks.SetBounds(8, 96, 384, 84);
            this.ultraGroupBoxRangeTasks.Visible = false;
            this.Controls.Add(this.ultraGroupBoxRangeTasks);
            this.ultraLabelPrintRangeTasks.Text = "Show:";
            Place(this.ultraGroupBoxRangeTasks, this.ultraLabelPrintRangeTasks, 8, 22, 60);
            Place(this.ultraGroupBoxRangeTasks, this.ultraComboEditorShowRangeTasks, 72, 20, 300);
            AddItems(this.ultraComboEditorShowRangeTasks, "All tasks", "Incomplete tasks", "Completed tasks", "Overdue tasks", "Tasks due today", "Tasks due this week");

            // Daily layout
            this.ultraGroupBoxDailyLayout = LayoutBox(this, "Daily layout");
            Place(this.ultraGroupBoxDailyLayout, new UltraLabel { Text = "From:" }, 8, 24, 60);
            Place(this.ultraGroupBoxDailyLayout, this.ultraComboEditorDailyStartTime, 72, 22, 110);
            Place(this.ultraGroupBoxDailyLayout, new UltraLabel { Text = "to" }, 186, 24, 24);
            Place(this.ultraGroupBoxDailyLayout, this.ultraComboEditorDailyEndTime, 212, 22, 110);
            this.ultraCheckEditorDailyShowTimes.Text = "Show times";
            Place(this.ultraGroupBoxDailyLayout, this.ultraCheckEditorDailyShowTimes, 8, 52, 180);
            this.ultraCheckEditorDailyShowDescriptions.Text = "Show descriptions";
            Place(this.ultraGroupBoxDailyLayout, this.ultraCheckEditorDailyShowDescriptions, 8, 76, 180);

            // Weekly layout
            this.ultraGroupBoxWeeklyLayout = LayoutBox(this, "Weekly layout");
            Place(this.ultraGroupBoxWeeklyLayout, this.ultraComboEditorWeeklyLayoutStyle, 8, 22, 110);
            AddItems(this.ultraComboEditorWeeklyLayoutStyle, "Style 1", "Style 2", "Style 3");
            this.ultraComboEditorWeeklyLayoutStyle.Value = "Style 2";
            Place(this.ultraGroupBoxWeeklyLayout, this.ultraComboEditorWeeklyStartTime, 124, 22, 110);
            Place(this.ultraGroupBoxWeeklyLayout, this.ultraComboEditorWeeklyEndTime, 240, 22, 110);
            this.ultraCheckEditorWeeklyShowTimes.Text = "Show times";
            Place(this.ultraGroupBoxWeeklyLayout, this.ultraCheckEditorWeeklyShowTimes, 8, 50, 170);
            this.ultraCheckEditorWeeklyShowDescriptions.Text = "Show descriptions";
            Place(this.ultraGroupBoxWeeklyLayout, this.ultraCheckEditorWeeklyShowDescriptions, 184, 50, 170);
            Place(this.ultraGroupBoxWeeklyLayout, this.ultraComboEditorWeeklyDetailLevel, 8, 76, 170);
            this.ultraCheckEditorWeeklyWrapText.Text = "Wrap text";
            Place(this.ultraGroupBoxWeeklyLayout, this.ultraCheckEditorWeeklyWrapText, 184, 76, 170);
            this.ultraCheckEditorWeek2Pages.Text = "Two pages a week";
            Place(this.ultraGroupBoxWeeklyLayout, this.ultraCheckEditorWeek2Pages, 8, 102, 170);

            // Monthly layout
            this.ultraGroupBoxMonthlyLayout = LayoutBox(this, "Monthly layout");
            Place(this.ultraGroupBoxMonthlyLayout, this.ultraComboEditorMonthlyLayoutStyle, 8, 22, 250);
            AddItems(this.ultraComboEditorMonthlyLayoutStyle, "Five weeks", "Whole month with overflow", "Whole month without overflow");
            this.ultraComboEditorMonthlyLayoutStyle.Value = "Whole month with overflow";
            this.ultraCheckEditorMonthlyCompressWeekends.Text = "Compress weekends";
            Place(this.ultraGroupBoxMonthlyLayout, this.ultraCheckEditorMonthlyCompressWeekends, 8, 50, 170);
            this.ultraCheckEditorShadeDates.Text = "Shade dates in other months";
            Place(this.ultraGroupBoxMonthlyLayout, this.ultraCheckEditorShadeDates, 184, 50, 190);
            Place(this.ultraGroupBoxMonthlyLayout, this.ultraComboEditorMonthlyDetailLevel, 8, 76, 170);
            this.ultraCheckEditorMonthlyWrapText.Text = "Wrap text";
            Place(this.ultraGroupBoxMonthlyLayout, this.ultraCheckEditorMonthlyWrapText, 184, 76, 170);
            this.ultraFormattedLinkLabelProWrap.Text = "More layouts in the Pro version";
            Place(this.ultraGroupBoxMonthlyLayout, this.ultraFormattedLinkLabelProWrap, 8, 104, 300);
            foreach (UltraComboEditor level in new UltraComboEditor[] { this.ultraComboEditorMonthlyDetailLevel, this.ultraComboEditorWeeklyDetailLevel })
                AddItems(level, "Low detail", "Medium detail", "High detail");

            // Tri-fold layout
            this.ultraGroupBoxTriFoldLayout = LayoutBox(this, "Tri-fold layout");
            int x = 8;
            foreach (UltraComboEditor section in new UltraComboEditor[] { this.ultraComboEditorTriFoldLeft, this.ultraComboEditorTriFoldCenter, this.ultraComboEditorTriFoldRight })
            {
                Place(this.ultraGroupBoxTriFoldLayout, section, x, 22, 118);
                AddItems(section, "Blank", "Daily", "Weekly", "Monthly", "Yearly");
                x += 124;
            }
            this.ultraComboEditorTriFoldLeft.Value = "Daily";
            this.ultraComboEditorTriFoldCenter.Value = "Weekly";
            this.ultraComboEditorTriFoldRight.Value = "Monthly";

            // Details, memo and list layouts
            this.ultraGroupBoxDetailsLayout = LayoutBox(this, "Details layout");
            this.ultraCheckEditorDetailsBreak.Text = "Start a new page each";
            Place(this.ultraGroupBoxDetailsLayout, this.ultraCheckEditorDetailsBreak, 8, 24, 170);
            Place(this.ultraGroupBoxDetailsLayout, this.ultraComboEditorDetailsBreak, 184, 22, 120);
            this.ultraGroupBoxMemoLayout = LayoutBox(this, "Memo layout");
            this.ultraCheckEditorMemoBreak.Text = "Start a new page each";
            Place(this.ultraGroupBoxMemoLayout, this.ultraCheckEditorMemoBreak, 8, 24, 170);
            Place(this.ultraGroupBoxMemoLayout, this.ultraComboEditorMemoBreak, 184, 22, 120);
            foreach (UltraComboEditor pageBreak in new UltraComboEditor[] { this.ultraComboEditorDetailsBreak, this.ultraComboEditorMemoBreak })
            {
                AddItems(pageBreak, "Day", "Week", "Month");
                pageBreak.Value = "Day";
            }
            this.ultraGroupBoxListLayout = LayoutBox(this, "List layout");
            Place(this.ultraGroupBoxListLayout, this.ultraComboEditorListContent, 8, 22, 200);
            AddItems(this.ultraComboEditorListContent, "Events", "Tasks", "Contacts", "Notes");
            this.ultraComboEditorListContent.Value = "Events";

            // Options shared by the styles
            this.ultraGroupBoxOptions.Text = "Options";
            this.ultraGroupBoxOptions.SetBounds(8, 338, 384, 150);
            this.Controls.Add(this.ultraGroupBoxOptions);
            this.ultraCheckEditorColor.Text = "Print in color";
            Place(this.ultraGroupBoxOptions, this.ultraCheckEditorColor, 8, 20, 170);
            this.ultraCheckEditorColorFirstColumn.Text = "Only the first column in color";
            Place(this.ultraGroupBoxOptions, this.ultraCheckEditorColorFirstColumn, 184, 20, 190);
            this.ultraCheckEditorDateColors.Text = "Date colors";
            Place(this.ultraGroupBoxOptions, this.ultraCheckEditorDateColors, 8, 44, 170);
            this.ultraCheckEditorAutoPreview.Text = "Show preview";
            Place(this.ultraGroupBoxOptions, this.ultraCheckEditorAutoPreview, 184, 44, 170);
            this.ultraCheckEditorIncludeDateHeader.Text = "Include date header";
            this.ultraCheckEditorIncludeDateHeader.Checked = true;
            Place(this.ultraGroupBoxOptions, this.ultraCheckEditorIncludeDateHeader, 8, 68, 170);
            this.ultraCheckEditorExcludeNonWorkingDays.Text = "Exclude non-working days";
            Place(this.ultraGroupBoxOptions, this.ultraCheckEditorExcludeNonWorkingDays, 8, 92, 200);
            this.ultraCheckEditorFontSize.Text = "Font size:";
            Place(this.ultraGroupBoxOptions, this.ultraCheckEditorFontSize, 8, 116, 100);
            Place(this.ultraGroupBoxOptions, this.ultraComboEditorFontSize, 112, 114, 60);
            for (int size = 6; size <= 16; size++)
                this.ultraComboEditorFontSize.Items.Add(size.ToString(), size.ToString());
            foreach (UltraComboEditor time in new UltraComboEditor[] { this.ultraComboEditorDailyStartTime, this.ultraComboEditorDailyEndTime,
                this.ultraComboEditorWeeklyStartTime, this.ultraComboEditorWeeklyEndTime })
            {
                for (int hour = 0; hour < 24; hour++)
                {
                    string text = Utilities.GetShortTimeString(DateTime.Today.AddHours(hour));
                    time.Items.Add(text, text);
                }
            }
            this.ultraComboEditorDailyStartTime.Text = Utilities.GetShortTimeString(DateTime.Today.AddHours(8));
            this.ultraComboEditorDailyEndTime.Text = Utilities.GetShortTimeString(DateTime.Today.AddHours(18));
            this.ultraComboEditorWeeklyStartTime.Text = this.ultraComboEditorDailyStartTime.Text;
            this.ultraComboEditorWeeklyEndTime.Text = this.ultraComboEditorDailyEndTime.Text;

            // Buttons
            this.ultraButtonPrint.Text = "Print...";
            Place(this, this.ultraButtonPrint, 8, 498, 90);
            this.ultraButtonPageSetup.Text = "Page Setup...";
            Place(this, this.ultraButtonPageSetup, 104, 498, 90);
            this.ultraButtonHelp.Text = "Help";
            Place(this, this.ultraButtonHelp, 206, 498, 90);
            this.ultraButtonClose.Text = "Close";
            Place(this, this.ultraButtonClose, 302, 498, 90);

            // Documents and dialogs
            this.ultraSchedulePrintDocument.SettingsKey = "FormPrint.ultraSchedulePrintDocument";
            this.ultraSchedulePrintDocument.CalendarInfo = this.m_calendarInfo;
            this.ultraPrintDocumentScreen.SettingsKey = "FormPrint.ultraPrintDocumentScreen";
            this.ultraPrintPreviewDialog.Document = this.ultraSchedulePrintDocument;
            this.printDialog.UseEXDialog = true;
            this.printDialog.Document = this.ultraSchedulePrintDocument;

            // Toolbar
            this.ultraToolbarsManager.DockWithinContainer = this;
            UltraToolbar toolbar = new UltraToolbar("Main");
            List<ToolBase> tools = new List<ToolBase>();
            foreach (string key in new string[] { "Print", "Page Setup", "Save Print Settings", "Load Print Settings", "Close" })
            {
                ButtonTool tool = new ButtonTool(key);
                tool.SharedPropsInternal.Caption = key;
                tools.Add(tool);
            }
            this.ultraToolbarsManager.Tools.AddRange(tools.ToArray());
            toolbar.NonInheritedTools.AddRange(tools.ToArray());
            this.ultraToolbarsManager.Toolbars.AddRange(new UltraToolbar[] { toolbar });
            this._FormPrint_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._FormPrint_Toolbars_Dock_Area_Top.Name = "_FormPrint_Toolbars_Dock_Area_Top";
            this._FormPrint_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._FormPrint_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            this.Controls.Add(this._FormPrint_Toolbars_Dock_Area_Top);

            // Events
            this.ultraComboEditorShowRange.ValueChanged += new EventHandler(this.ultraComboEditorShowRange_ValueChanged);
            this.ultraComboEditorShowRangeTasks.ValueChanged += new EventHandler(this.ultraComboEditorShowRangeTasks_ValueChanged);
            this.ultraCalendarComboEndDate.ValueChanged += new EventHandler(this.ultraCalendarComboEndDate_ValueChanged);
            this.ultraCalendarComboStartDate.ValueChanged += new EventHandler(this.ultraCalendarComboStartDate_ValueChanged);
            this.ultraComboEditorListContent.ValueChanged += new EventHandler(this.ultraComboEditorListContent_ValueChanged);
            this.ultraComboEditorPrintStyle.ValueChanged += new EventHandler(this.ultraComboEditorPrintStyle_ValueChanged);
            this.ultraButtonHelp.Click += new EventHandler(this.ultraButtonHelp_Click);
            this.ultraButtonClose.Click += new EventHandler(this.ultraButtonClose_Click);
            this.ultraButtonPrint.Click += new EventHandler(this.ultraButtonPrint_Click);
            this.ultraComboEditorDailyEndTime.ValueChanged += new EventHandler(this.ultraComboEditorDailyEndTime_ValueChanged);
            this.ultraComboEditorDailyStartTime.ValueChanged += new EventHandler(this.ultraComboEditorDailyStartTime_ValueChanged);
            this.ultraCheckEditorIncludeDateHeader.CheckedChanged += new EventHandler(this.ultraCheckEditorIncludeDateHeader_CheckedChanged);
            this.ultraComboEditorDetailsBreak.ValueChanged += new EventHandler(this.ultraComboEditorDetailsBreak_ValueChanged);
            this.ultraCheckEditorDetailsBreak.CheckedChanged += new EventHandler(this.ultraCheckEditorDetailsBreak_CheckedChanged);
            this.ultraCheckEditorExcludeNonWorkingDays.CheckedChanged += new EventHandler(this.ultraCheckEditorExcludeNonWorkingDays_CheckedChanged);
            this.ultraCheckEditorExcludeNonWorkingDays.VisibleChanged += new EventHandler(this.ultraCheckEditorExcludeNonWorkingDays_VisibleChanged);
            this.ultraCheckEditorMemoBreak.CheckedChanged += new EventHandler(this.ultraCheckEditorMemoBreak_CheckedChanged);
            this.ultraComboEditorMemoBreak.ValueChanged += new EventHandler(this.ultraComboEditorMemoBreak_ValueChanged);
            this.ultraCheckEditorMonthlyCompressWeekends.CheckedChanged += new EventHandler(this.ultraCheckEditorMonthlyCompressWeekends_CheckedChanged);
            this.ultraComboEditorMonthlyLayoutStyle.ValueChanged += new EventHandler(this.ultraComboEditorMonthlyLayoutStyle_ValueChanged);
            this.ultraComboEditorWeeklyEndTime.ValueChanged += new EventHandler(this.ultraComboEditorWeeklyEndTime_ValueChanged);
            this.ultraComboEditorWeeklyStartTime.ValueChanged += new EventHandler(this.ultraComboEditorWeeklyStartTime_ValueChanged);
            this.ultraCheckEditorAutoPreview.CheckedChanged += new EventHandler(this.ultraCheckEditorAutoPreview_CheckedChanged);
            this.ultraButtonPageSetup.Click += new EventHandler(this.ultraButtonPageSetup_Click);
            this.ultraCheckEditorColor.CheckedChanged += new EventHandler(this.ultraCheckEditorColor_CheckedChanged);
            this.ultraCheckEditorColorFirstColumn.CheckedChanged += new EventHandler(this.ultraCheckEditorColorFirstColumn_CheckedChanged);
            this.ultraComboEditorTriFoldLeft.ValueChanged += new EventHandler(this.ultraComboEditorTriFoldLeft_ValueChanged);
            this.ultraComboEditorTriFoldCenter.ValueChanged += new EventHandler(this.ultraComboEditorTriFoldCenter_ValueChanged);
            this.ultraComboEditorTriFoldRight.ValueChanged += new EventHandler(this.ultraComboEditorTriFoldRight_ValueChanged);
            this.ultraComboEditorWeeklyLayoutStyle.ValueChanged += new EventHandler(this.ultraComboEditorWeeklyLayoutStyle_ValueChanged);
            this.ultraCheckEditorDateColors.CheckedChanged += new EventHandler(this.ultraCheckEditorDateColors_CheckedChanged);
            this.ultraTextEditorTitle.Leave += new EventHandler(this.ultraTextEditorTitle_Leave);
            this.ultraCheckEditorFontSize.CheckedChanged += new EventHandler(this.ultraCheckEditorMonthFontSize_CheckedChanged);
            this.ultraComboEditorFontSize.ValueChanged += new EventHandler(this.ultraComboEditorMonthFontSize_ValueChanged);
            this.ultraCheckEditorMonthlyWrapText.CheckedChanged += new EventHandler(this.ultraCheckEditorMonthlyWrapText_CheckedChanged);
            this.ultraComboEditorMonthlyDetailLevel.ValueChanged += new EventHandler(this.ultraComboEditorMonthlyDetailLevel_ValueChanged);
            this.ultraComboEditorWeeklyDetailLevel.ValueChanged += new EventHandler(this.ultraComboEditorWeeklyDetailLevel_ValueChanged);
            this.ultraCheckEditorWeeklyWrapText.CheckedChanged += new EventHandler(this.ultraCheckEditorWeeklyWrapText_CheckedChanged);
            this.ultraFormattedLinkLabelProWrap.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ultraFormattedLinkLabelProWrap_LinkClicked);
            this.ultraPrintPreviewDialog.Printing += new PrintingEventHandler(this.ultraPrintPreviewDialog_Printing);
            this.ultraPrintPreviewDialog.FormClosing += new FormClosingEventHandler(this.ultraPrintPreviewDialog_FormClosing);
            this.ultraPrintPreviewDialog.HelpRequested += new HelpEventHandler(this.ultraPrintPreviewDialog_HelpRequested);
            this.ultraSchedulePrintDocument.PagePrinted += new PagePrintedEventHandler(this.ultraSchedulePrintDocument_PagePrinted);
            this.ultraSchedulePrintDocument.PrintPage += new PrintPageEventHandler(this.ultraSchedulePrintDocument_PrintPage);
            this.ultraSchedulePrintDocument.BeginPrint += new PrintEventHandler(this.ultraSchedulePrintDocument_BeginPrint);
            this.ultraToolbarsManager.ToolClick += new ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            this.ultraCheckEditorDailyShowTimes.CheckedChanged += new EventHandler(this.ultraCheckEditorDailyShowTimes_CheckedChanged);
            this.ultraCheckEditorDailyShowDescriptions.CheckedChanged += new EventHandler(this.ultraCheckEditorDailyShowDescriptions_CheckedChanged);
            this.ultraCheckEditorWeeklyShowTimes.CheckedChanged += new EventHandler(this.ultraCheckEditorWeeklyShowTimes_CheckedChanged);
            this.ultraCheckEditorWeeklyShowDescriptions.CheckedChanged += new EventHandler(this.ultraCheckEditorWeeklyShowDescriptions_CheckedChanged);
            this.ultraCheckEditorWeek2Pages.CheckedChanged += new EventHandler(this.ultraCheckEditorWeek2Pages_CheckedChanged);
            this.ultraCheckEditorShadeDates.CheckedChanged += new EventHandler(this.ultraCheckEditorShadeDates_CheckedChanged);
            this.Shown += new EventHandler(this.FormPrint_Shown);
            this.FormClosing += new FormClosingEventHandler(this.FormPrint_FormClosing);
            this.KeyDown += new KeyEventHandler(this.FormPrint_KeyDown);

            // Form
            this.ClientSize = new System.Drawing.Size(400, 532);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.KeyPreview = true;
            this.Name = "FormPrint";
            this.Text = "Print";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
