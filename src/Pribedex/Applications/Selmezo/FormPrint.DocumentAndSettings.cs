/*
 * Builds the print document for the style chosen on this print form, and saves or loads that
 * document's settings as binary files. UpdatePrintDocument reads the form's controls and copies
 * them onto one of two print documents: the schedule document for the calendar styles, or the
 * screen document for the calendar-view snapshot. It then points the print dialog and the preview
 * dialog at that document. SavePrintSettings rebuilds the document before writing it.
 * LoadPrintSettings reads a file back, selects the matching style in the combo and calls
 * InitializeControls. The shared m_processEvents flag makes UpdatePrintDocument do nothing while
 * it is false, so the load path can change controls without rebuilding the document partway.
 */
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinSchedule;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Print Window.
    /// </summary>
    public partial class FormPrint : LocalizableForm
    {
        /// <summary>
        /// Copies the current control values onto the print document for the selected style and
        /// makes that document the one both the print dialog and the preview dialog use. Every
        /// branch of the style switch ends by setting printDialog.PrinterSettings and
        /// ultraPrintPreviewDialog.Document the same way, so any new style must do both or the
        /// dialogs keep showing the previous document.
        /// </summary>
        private void UpdatePrintDocument()
        {
            try
            {
                // Returns without changes while m_processEvents is false, which the load path uses
                // to suppress rebuilds, or while no style is selected, because the Value cast
                // below would fail on null.
                if ((m_processEvents == true) && (ultraComboEditorPrintStyle.Value != null))
                {
                    // Leaves the schedule document alone while a print job is using it, so
                    // settings are not changed mid-print; the screen document is not checked here.
                    if (ultraSchedulePrintDocument.IsPrinting == false)
                    {
                        // Both times start at today's midnight and are overwritten only by the
                        // Daily and Weekly branches; the other styles do not read them.
                        DateTime startTime = DateTime.Today;
                        DateTime endTime = DateTime.Today;

                        // The combo's value is expected to be a PrintStyleType; any other value
                        // type makes this cast throw into the catch below.
                        PrintStyleType printStyle = (PrintStyleType)ultraComboEditorPrintStyle.Value;

                        // Print In Color?
                        if (ultraCheckEditorColor.Checked == true)
                        {
                            // The color mode is set on both documents at once, whichever one the
                            // chosen style uses, so switching style later keeps the same color
                            // choice.
                            ultraSchedulePrintDocument.PrintColorStyle = ColorRenderMode.Color;
                            ultraPrintDocumentScreen.PrintColorStyle = ColorRenderMode.Color;
                        }
                        else
                        {
                            ultraSchedulePrintDocument.PrintColorStyle = ColorRenderMode.GrayScale;
                            ultraPrintDocumentScreen.PrintColorStyle = ColorRenderMode.GrayScale;
                        }
                        // The date header background is forced to white for every style before the
                        // style-specific settings are applied.
                        ultraSchedulePrintDocument.DateHeaderAreaAppearance.BackColor = Color.White;

                        // Every style handled here shows the date-range group and hides the
                        // task-range group.
                        ultraGroupBoxRangeTasks.Visible = false;
                        ultraGroupBoxRange.Visible = true;


                        // Styles with no case here, such as DETAILS, MEMO or LIST, get only the
                        // shared color and range settings above; the preview dialog then keeps
                        // whichever document it last had.
                        switch (printStyle)
                        {
                            case PrintStyleType.DAILY:
                                // The date part is today's short date string and only the time
                                // text comes from the combo, so only startTime.TimeOfDay and
                                // endTime.TimeOfDay are used afterwards.
                                Utilities.StringToDateTime(System.DateTime.Today.ToShortDateString(), ultraComboEditorDailyStartTime.Text, ref startTime, false);
                                Utilities.StringToDateTime(System.DateTime.Today.ToShortDateString(), ultraComboEditorDailyEndTime.Text, ref endTime, false);
                                // The main form's day view serves as the template, so the printed
                                // day view follows its settings.
                                ultraSchedulePrintDocument.TemplateDayView = m_mainForm.DayView.DayView;
                                ultraSchedulePrintDocument.PrintRange = SchedulePrintRange.SpecifiedDateRange;
                                ultraSchedulePrintDocument.StartDate = m_startDate;
                                ultraSchedulePrintDocument.EndDate = m_endDate;
                                ultraSchedulePrintDocument.StartTime = startTime.TimeOfDay;
                                ultraSchedulePrintDocument.ExcludeNonWorkingDays = false;
                                ultraSchedulePrintDocument.Header.TextCenter = ultraTextEditorTitle.Text.Trim();
                                ultraSchedulePrintDocument.Header.Appearance.FontData.SizeInPoints = 16;
                                ultraSchedulePrintDocument.Header.Appearance.ForeColor = System.Drawing.Color.Gray;

                                // An end time in the zero hour is stretched by 23:59:59; for
                                // example an end of 12:00 AM gives TimeOfDay 00:00:00 and an
                                // EndTime of 23:59:59, so a midnight end prints to the close of
                                // the day instead of an empty range.
                                if (endTime.TimeOfDay.Hours == 0)
                                {
                                    ultraSchedulePrintDocument.EndTime = endTime.TimeOfDay.Add(new System.TimeSpan(23, 59, 59));
                                }
                                else
                                {
                                    ultraSchedulePrintDocument.EndTime = endTime.TimeOfDay;
                                }

                                ultraSchedulePrintDocument.IncludeDateHeaderArea = ultraCheckEditorIncludeDateHeader.Checked;
                                // A new creation filter is built on every update, carrying the
                                // daily show-times and show-descriptions check boxes.
                                ultraSchedulePrintDocument.CreationFilter = new DayViewCreationFilter(ultraCheckEditorDailyShowTimes.Checked, ultraCheckEditorDailyShowDescriptions.Checked);
                                // The second argument is always false for the daily style, while
                                // the font size comes from the daily override in ProgramSettings.
                                ultraSchedulePrintDocument.DrawFilter = new MonthViewPrintDrawFilter(ultraCheckEditorDateColors.Checked, false, ProgramSettings.PrintDayFontSizeOverride);

                                // Print In Color?
                                ultraSchedulePrintDocument.DefaultPageSettings.Color = ultraCheckEditorColor.Checked;

                                // Setup printDialog and ultraPrintPreviewDialog.
                                printDialog.PrinterSettings = ultraSchedulePrintDocument.DefaultPageSettings.PrinterSettings;
                                // The schedule document becomes the preview source; the preview is
                                // only regenerated at the end if auto-preview is checked.
                                ultraPrintPreviewDialog.Document = ultraSchedulePrintDocument;

                                break;
                            case PrintStyleType.MONTHLY:
                                // The shared overrides take the month detail level and word wrap
                                // from ProgramSettings, and HideOverflow is reset to false on each
                                // update so it is true only when the no-overflow layout is chosen
                                // below.
                                m_creationOverrides.DetailLevel = ProgramSettings.PrintMonthDetailLevel;
                                m_creationOverrides.WordWrap = ProgramSettings.PrintMonthWordWrap;
                                m_creationOverrides.HideOverflow = false;
                                // This writes the shade-dates check box back into ProgramSettings
                                // rather than onto the document.
                                ProgramSettings.PrintMonthShadeDatesInOtherMonths = ultraCheckEditorShadeDates.Checked;

                                ultraSchedulePrintDocument.PrintRange = SchedulePrintRange.SpecifiedDateRange;
                                ultraSchedulePrintDocument.StartDate = m_startDate;
                                ultraSchedulePrintDocument.EndDate = m_endDate;
                                ultraSchedulePrintDocument.Header.TextCenter = ultraTextEditorTitle.Text.Trim();
                                ultraSchedulePrintDocument.Header.Appearance.FontData.SizeInPoints = 16;
                                ultraSchedulePrintDocument.Header.Appearance.ForeColor = System.Drawing.Color.Gray;

                                // Matching is by exact display text; a value matching none of the
                                // three cases leaves MonthlyLayoutStyle and PrintMonthHideOverflow
                                // as they were from an earlier run.
                                switch (ultraComboEditorMonthlyLayoutStyle.Value.ToString())
                                {
                                    case "Five weeks":
                                        ProgramSettings.PrintMonthHideOverflow = false;
                                        ultraSchedulePrintDocument.MonthlyLayoutStyle = MonthlyLayoutStyle.FiveWeeks;
                                        break;
                                    case "Whole month with overflow":
                                        ProgramSettings.PrintMonthHideOverflow = false;
                                        ultraSchedulePrintDocument.MonthlyLayoutStyle = MonthlyLayoutStyle.WholeMonth;
                                        break;
                                    case "Whole month without overflow":
                                        ProgramSettings.PrintMonthHideOverflow = true;
                                        ultraSchedulePrintDocument.MonthlyLayoutStyle = MonthlyLayoutStyle.WholeMonth;
                                        // Only this layout turns HideOverflow on in both
                                        // ProgramSettings and the shared overrides; the other two
                                        // layouts differ only in MonthlyLayoutStyle.
                                        m_creationOverrides.HideOverflow = true;
                                        break;
                                }
                                // Limits each month to one page.
                                ultraSchedulePrintDocument.MaximumPagesPerMonth = 1;

                                if (ultraCheckEditorMonthlyCompressWeekends.Checked == true)
                                {
                                    // The check box maps onto DefaultableBoolean explicitly, so
                                    // the document never falls back to its default for weekend
                                    // compression.
                                    ultraSchedulePrintDocument.CompressWeekends = DefaultableBoolean.True;
                                }
                                else
                                {
                                    ultraSchedulePrintDocument.CompressWeekends = DefaultableBoolean.False;
                                }

                                ultraSchedulePrintDocument.ExcludeNonWorkingDays = ultraCheckEditorExcludeNonWorkingDays.Checked;
                                ultraSchedulePrintDocument.IncludeDateHeaderArea = ultraCheckEditorIncludeDateHeader.Checked;
                                ultraSchedulePrintDocument.DrawFilter = new MonthViewPrintDrawFilter(ultraCheckEditorDateColors.Checked, false, ProgramSettings.PrintMonthFontSizeOverride);
                                // Unlike the daily style, monthly uses the shared m_creationFilter
                                // field rather than a new filter.
                                ultraSchedulePrintDocument.CreationFilter = m_creationFilter;

                                // Print In Color?
                                ultraSchedulePrintDocument.DefaultPageSettings.Color = ultraCheckEditorColor.Checked;

                                // Setup printDialog and ultraPrintPreviewDialog.
                                printDialog.PrinterSettings = ultraSchedulePrintDocument.DefaultPageSettings.PrinterSettings;
                                ultraPrintPreviewDialog.Document = ultraSchedulePrintDocument;

                                break;
                            case PrintStyleType.CALENDAR_VIEW:
                                // The calendar-view style prints the main form's bitmap as the
                                // page background of the screen document; only the title, header
                                // look and color setting are taken from the form.
                                ultraPrintDocumentScreen.PageBody.Appearance.ImageBackground = m_mainForm.CalendarViewBitmap;
                                ultraPrintDocumentScreen.Header.TextCenter = ultraTextEditorTitle.Text.Trim();
                                ultraPrintDocumentScreen.Header.Appearance.FontData.SizeInPoints = 16;
                                ultraPrintDocumentScreen.Header.Appearance.ForeColor = System.Drawing.Color.Gray;

                                // Print In Color?
                                ultraPrintDocumentScreen.DefaultPageSettings.Color = ultraCheckEditorColor.Checked;

                                // Setup printDialog and ultraPrintPreviewDialog.
                                printDialog.PrinterSettings = ultraPrintDocumentScreen.DefaultPageSettings.PrinterSettings;
                                // The preview and print dialogs now use the screen document
                                // instead of the schedule document.
                                ultraPrintPreviewDialog.Document = ultraPrintDocumentScreen;

                                break;
                            case PrintStyleType.TRIFOLD:
                                ultraSchedulePrintDocument.PrintRange = SchedulePrintRange.SpecifiedDateRange;
                                ultraSchedulePrintDocument.StartDate = m_startDate;
                                ultraSchedulePrintDocument.EndDate = m_endDate;
                                // Trifold pages are always laid out vertically and run with no
                                // creation filter.
                                ultraSchedulePrintDocument.TriFoldLayoutStyle = TriFoldLayoutStyle.Vertical;
                                ultraSchedulePrintDocument.CreationFilter = null;
                                // Unlike the daily and monthly styles, the date-colors check box
                                // is passed as both the first and second arguments here.
                                ultraSchedulePrintDocument.DrawFilter = new MonthViewPrintDrawFilter(ultraCheckEditorDateColors.Checked, ultraCheckEditorDateColors.Checked, ProgramSettings.PrintTriFoldFontSizeOverride);
                                ultraSchedulePrintDocument.Header.TextCenter = ultraTextEditorTitle.Text.Trim();
                                ultraSchedulePrintDocument.Header.Appearance.FontData.SizeInPoints = 16;
                                ultraSchedulePrintDocument.Header.Appearance.ForeColor = System.Drawing.Color.Gray;

                                // Each of the three sections maps its combo text onto a section
                                // style; text matching none of the five cases leaves that
                                // section's previous value in place.
                                switch (ultraComboEditorTriFoldLeft.Value.ToString())
                                {
                                    case "Blank":
                                        ultraSchedulePrintDocument.TriFoldStyleLeft = TriFoldSectionStyle.None;
                                        break;
                                    case "Daily":
                                        ultraSchedulePrintDocument.TriFoldStyleLeft = TriFoldSectionStyle.DayView;
                                        break;
                                    case "Weekly":
                                        ultraSchedulePrintDocument.TriFoldStyleLeft = TriFoldSectionStyle.WeekView;
                                        break;
                                    case "Monthly":
                                        ultraSchedulePrintDocument.TriFoldStyleLeft = TriFoldSectionStyle.MonthView;
                                        break;
                                    case "Yearly":
                                        ultraSchedulePrintDocument.TriFoldStyleLeft = TriFoldSectionStyle.YearView;
                                        break;
                                }

                                // Same mapping as the left section, applied to the center section.
                                switch (ultraComboEditorTriFoldCenter.Value.ToString())
                                {
                                    case "Blank":
                                        ultraSchedulePrintDocument.TriFoldStyleCenter = TriFoldSectionStyle.None;
                                        break;
                                    case "Daily":
                                        ultraSchedulePrintDocument.TriFoldStyleCenter = TriFoldSectionStyle.DayView;
                                        break;
                                    case "Weekly":
                                        ultraSchedulePrintDocument.TriFoldStyleCenter = TriFoldSectionStyle.WeekView;
                                        break;
                                    case "Monthly":
                                        ultraSchedulePrintDocument.TriFoldStyleCenter = TriFoldSectionStyle.MonthView;
                                        break;
                                    case "Yearly":
                                        ultraSchedulePrintDocument.TriFoldStyleCenter = TriFoldSectionStyle.YearView;
                                        break;
                                }

                                // Same mapping again, applied to the right section.
                                switch (ultraComboEditorTriFoldRight.Value.ToString())
                                {
                                    case "Blank":
                                        ultraSchedulePrintDocument.TriFoldStyleRight = TriFoldSectionStyle.None;
                                        break;
                                    case "Daily":
                                        ultraSchedulePrintDocument.TriFoldStyleRight = TriFoldSectionStyle.DayView;
                                        break;
                                    case "Weekly":
                                        ultraSchedulePrintDocument.TriFoldStyleRight = TriFoldSectionStyle.WeekView;
                                        break;
                                    case "Monthly":
                                        ultraSchedulePrintDocument.TriFoldStyleRight = TriFoldSectionStyle.MonthView;
                                        break;
                                    case "Yearly":
                                        ultraSchedulePrintDocument.TriFoldStyleRight = TriFoldSectionStyle.YearView;
                                        break;
                                }

                                // The trifold style reads the monthly compress-weekends check box,
                                // so that one control drives both styles.
                                if (ultraCheckEditorMonthlyCompressWeekends.Checked == true)
                                {
                                    ultraSchedulePrintDocument.CompressWeekends = DefaultableBoolean.True;
                                }
                                else
                                {
                                    ultraSchedulePrintDocument.CompressWeekends = DefaultableBoolean.False;
                                }

                                ultraSchedulePrintDocument.ExcludeNonWorkingDays = ultraCheckEditorExcludeNonWorkingDays.Checked;
                                ultraSchedulePrintDocument.IncludeDateHeaderArea = ultraCheckEditorIncludeDateHeader.Checked;

                                // Print In Color?
                                ultraSchedulePrintDocument.DefaultPageSettings.Color = ultraCheckEditorColor.Checked;

                                // Setup printDialog and ultraPrintPreviewDialog.
                                printDialog.PrinterSettings = ultraSchedulePrintDocument.DefaultPageSettings.PrinterSettings;
                                ultraPrintPreviewDialog.Document = ultraSchedulePrintDocument;

                                break;
                            case PrintStyleType.WEEKLY:
                                // Week detail level and word wrap go into the shared overrides;
                                // HideOverflow is not reset here and keeps whatever the monthly
                                // branch last set.
                                m_creationOverrides.DetailLevel = ProgramSettings.PrintWeekDetailLevel;
                                m_creationOverrides.WordWrap = ProgramSettings.PrintWeekWordWrap;

                                // The week view's column view from the main form is used as the
                                // template.
                                ultraSchedulePrintDocument.TemplateDayView = m_mainForm.WeekView.WeekViewCols;
                                ultraSchedulePrintDocument.PrintRange = SchedulePrintRange.SpecifiedDateRange;
                                ultraSchedulePrintDocument.StartDate = m_startDate;
                                ultraSchedulePrintDocument.EndDate = m_endDate;

                                // The weekly start and end combos are parsed the same way as the
                                // daily ones, and the same zero-hour rule follows.
                                Utilities.StringToDateTime(System.DateTime.Today.ToShortDateString(), ultraComboEditorWeeklyStartTime.Text, ref startTime, false);
                                Utilities.StringToDateTime(System.DateTime.Today.ToShortDateString(), ultraComboEditorWeeklyEndTime.Text, ref endTime, false);
                                ultraSchedulePrintDocument.StartTime = startTime.TimeOfDay;

                                // For example an end of 12:00 AM becomes an EndTime of 23:59:59.
                                if (endTime.TimeOfDay.Hours == 0)
                                {
                                    ultraSchedulePrintDocument.EndTime = endTime.TimeOfDay.Add(new System.TimeSpan(23, 59, 59));
                                }
                                else
                                {
                                    ultraSchedulePrintDocument.EndTime = endTime.TimeOfDay;
                                }

                                // Days is a starting value; the layout switch below overwrites it
                                // for every value, including the default branch.
                                ultraSchedulePrintDocument.WeeklyLayoutStyle = WeeklyLayoutStyle.Days;
                                ultraSchedulePrintDocument.ExcludeNonWorkingDays = ultraCheckEditorExcludeNonWorkingDays.Checked;
                                ultraSchedulePrintDocument.IncludeDateHeaderArea = ultraCheckEditorIncludeDateHeader.Checked;
                                ultraSchedulePrintDocument.Header.TextCenter = ultraTextEditorTitle.Text.Trim();
                                ultraSchedulePrintDocument.Header.Appearance.FontData.SizeInPoints = 16;
                                ultraSchedulePrintDocument.Header.Appearance.ForeColor = System.Drawing.Color.Gray;
                                ultraSchedulePrintDocument.CreationFilter = null;
                                ultraSchedulePrintDocument.DrawFilter = new MonthViewPrintDrawFilter(ultraCheckEditorDateColors.Checked, false, ProgramSettings.PrintWeekFontSizeOverride);

                                // Style 1 gets a fresh DayViewCreationFilter built from the weekly
                                // check boxes, while Styles 2 and 3 use the shared
                                // m_creationFilter.
                                switch (ultraComboEditorWeeklyLayoutStyle.Value.ToString())
                                {
                                    case "Style 1":
                                        ultraSchedulePrintDocument.CreationFilter = new DayViewCreationFilter(ultraCheckEditorWeeklyShowTimes.Checked, ultraCheckEditorWeeklyShowDescriptions.Checked);
                                        ultraSchedulePrintDocument.WeeklyLayoutStyle = WeeklyLayoutStyle.Days;
                                        break;
                                    case "Style 2":
                                        ultraSchedulePrintDocument.CreationFilter = m_creationFilter;
                                        ultraSchedulePrintDocument.WeeklyLayoutStyle = WeeklyLayoutStyle.DaysAndEvents;
                                        break;
                                    case "Style 3":
                                        ultraSchedulePrintDocument.CreationFilter = m_creationFilter;
                                        ultraSchedulePrintDocument.WeeklyLayoutStyle = WeeklyLayoutStyle.DaysWithColoredBorders;
                                        break;
                                    // Any other text keeps the null creation filter set above and
                                    // prints days and events.
                                    default:
                                        ultraSchedulePrintDocument.WeeklyLayoutStyle = WeeklyLayoutStyle.DaysAndEvents;
                                        break;
                                }

                                // Limits each week to one page.
                                ultraSchedulePrintDocument.MaximumPagesPerWeek = 1;

                                // Print In Color?
                                ultraSchedulePrintDocument.DefaultPageSettings.Color = ultraCheckEditorColor.Checked;

                                // Setup printDialog and ultraPrintPreviewDialog.
                                printDialog.PrinterSettings = ultraSchedulePrintDocument.DefaultPageSettings.PrinterSettings;
                                ultraPrintPreviewDialog.Document = ultraSchedulePrintDocument;

                                break;
                            case PrintStyleType.YEARLY:
                                ultraSchedulePrintDocument.PrintRange = SchedulePrintRange.SpecifiedDateRange;
                                ultraSchedulePrintDocument.StartDate = m_startDate;
                                ultraSchedulePrintDocument.EndDate = m_endDate;
                                ultraSchedulePrintDocument.ExcludeNonWorkingDays = ultraCheckEditorExcludeNonWorkingDays.Checked;
                                ultraSchedulePrintDocument.IncludeDateHeaderArea = ultraCheckEditorIncludeDateHeader.Checked;
                                ultraSchedulePrintDocument.Header.TextCenter = ultraTextEditorTitle.Text.Trim();
                                ultraSchedulePrintDocument.Header.Appearance.FontData.SizeInPoints = 16;
                                ultraSchedulePrintDocument.Header.Appearance.ForeColor = System.Drawing.Color.Gray;
                                ultraSchedulePrintDocument.CreationFilter = null;
                                // The yearly style passes -1 as the font-size argument instead of
                                // a ProgramSettings override.
                                ultraSchedulePrintDocument.DrawFilter = new MonthViewPrintDrawFilter(ultraCheckEditorDateColors.Checked, ultraCheckEditorDateColors.Checked, -1);

                                // Print In Color?
                                ultraSchedulePrintDocument.DefaultPageSettings.Color = ultraCheckEditorColor.Checked;

                                // Setup printDialog and ultraPrintPreviewDialog.
                                printDialog.PrinterSettings = ultraSchedulePrintDocument.DefaultPageSettings.PrinterSettings;
                                ultraPrintPreviewDialog.Document = ultraSchedulePrintDocument;

                                break;
                            case PrintStyleType.TIMELINE:
                                ultraSchedulePrintDocument.PrintRange = SchedulePrintRange.SpecifiedDateRange;
                                ultraSchedulePrintDocument.StartDate = m_startDate;
                                ultraSchedulePrintDocument.EndDate = m_endDate;
                                ultraSchedulePrintDocument.ExcludeNonWorkingDays = ultraCheckEditorExcludeNonWorkingDays.Checked;
                                ultraSchedulePrintDocument.IncludeDateHeaderArea = ultraCheckEditorIncludeDateHeader.Checked;
                                ultraSchedulePrintDocument.Header.TextCenter = ultraTextEditorTitle.Text.Trim();
                                ultraSchedulePrintDocument.Header.Appearance.FontData.SizeInPoints = 16;
                                ultraSchedulePrintDocument.Header.Appearance.ForeColor = System.Drawing.Color.Gray;
                                ultraSchedulePrintDocument.CreationFilter = null;
                                // The timeline style uses its own draw filter and no creation
                                // filter.
                                ultraSchedulePrintDocument.DrawFilter = new TimelineViewDrawFilter();

                                // Print In Color?
                                ultraSchedulePrintDocument.DefaultPageSettings.Color = ultraCheckEditorColor.Checked;

                                // Setup printDialog and ultraPrintPreviewDialog.
                                printDialog.PrinterSettings = ultraSchedulePrintDocument.DefaultPageSettings.PrinterSettings;
                                ultraPrintPreviewDialog.Document = ultraSchedulePrintDocument;

                                break;
                        }

                        // With auto-preview on, the preview is regenerated at once. The search
                        // checks only the dialog's direct child controls and matches the exact
                        // type, so a subclass or a nested control would not be found, and nothing
                        // is regenerated then.
                        if (ultraCheckEditorAutoPreview.Checked == true)
                        {
                            foreach (Control ctrl in ultraPrintPreviewDialog.Controls)
                            {
                                // Stops at the first match, so at most one preview is generated
                                // per update.
                                if (ctrl.GetType() == typeof(UltraPrintPreviewControl))
                                {
                                    ((UltraPrintPreviewControl)ctrl).GeneratePreview(true);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is recorded and then rethrown with its original stack, so callers
                // still see the failure.
                ErrorHandler.StackError(ex);
                throw;
            }
        }

#region Save
        /// <summary>
        /// Call this method to save the print settings.
        /// </summary>
        private void SavePrintSettings()
        {
            try
            {
                // Rebuilds the document from the current controls first, so the file holds what
                // the form shows.
                UpdatePrintDocument();
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.DefaultExt = "elf";
                dlg.Filter = "Print Settings (*.prs)|*.prs";
                dlg.InitialDirectory = "MyDocuments";
                dlg.OverwritePrompt = true;
                dlg.RestoreDirectory = true;
                dlg.Title = "Save Settings";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    PrintStyleType printStyle = (PrintStyleType)ultraComboEditorPrintStyle.Value;
                    // The switch has only a default branch, so every style, the calendar-view
                    // style included, is saved from the schedule document and never from the
                    // screen document.
                    switch (printStyle)
                    {
                        default:
                            ultraSchedulePrintDocument.SaveAsBinary(dlg.FileName);
                            break;
                    }
                }

                // The dialog is disposed here only when no exception was thrown above.
                dlg.Dispose();
            }
            catch (Exception ex)
            {
                // Save errors are shown to the user and not rethrown, unlike errors in load and
                // update.
                FormMessageBox.Show(this,
                                    "An error occurred saving your settings:\n" + ex.Message,
                                    "Error Saving Settings",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }
#endregion

#region Load
        /// <summary>
        /// Call this method to load the print settings.
        /// </summary>
        private void LoadPrintSettings()
        {
            try
            {
                // The filename stays empty if the dialog is cancelled or returns no name, and the
                // empty name skips loading below.
                string filename = "";
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.DefaultExt = "prs";
                dlg.Filter = "Print Settings (*.prs)|*.prs";
                dlg.InitialDirectory = "MyDocuments";
                dlg.Multiselect = false;
                dlg.RestoreDirectory = true;
                dlg.Title = "Load Settings";
                if ((dlg.ShowDialog() == DialogResult.OK) && (dlg.FileName.Length != 0))
                {
                    filename = dlg.FileName;
                }

                // The file must still exist when loading starts; otherwise nothing is loaded and
                // the document is not rebuilt.
                if ((filename.Length > 0) && (System.IO.File.Exists(filename) == true))
                {
                    try
                    {
                        // If this first load throws, control jumps to the catch before Reset runs,
                        // so a file the schedule document can't read does not clear its current
                        // settings.
                        ultraSchedulePrintDocument.LoadFromBinary(filename);
                        // After a successful trial load the document is reset and loaded again, so
                        // the second load starts from the reset state rather than on top of the
                        // earlier settings.
                        ultraSchedulePrintDocument.Reset();
                        ultraSchedulePrintDocument.LoadFromBinary(filename);
                        // MONTHLY is used when the loaded PrintStyle matches none of the cases
                        // below.
                        PrintStyleType printStyle = PrintStyleType.MONTHLY;

                        // Schedule Control
                        switch (ultraSchedulePrintDocument.PrintStyle)
                        {
                            case SchedulePrintStyle.DetailsList:
                                printStyle = PrintStyleType.DETAILS;
                                break;
                            case SchedulePrintStyle.Daily:
                                printStyle = PrintStyleType.DAILY;
                                break;
                            case SchedulePrintStyle.Memo:
                                printStyle = PrintStyleType.MEMO;
                                break;
                            case SchedulePrintStyle.Monthly:
                                printStyle = PrintStyleType.MONTHLY;
                                break;
                            case SchedulePrintStyle.TriFold:
                                printStyle = PrintStyleType.TRIFOLD;
                                break;
                            case SchedulePrintStyle.Weekly:
                                printStyle = PrintStyleType.WEEKLY;
                                break;
                            case SchedulePrintStyle.Yearly:
                                printStyle = PrintStyleType.YEARLY;
                                break;
                            case SchedulePrintStyle.Timeline:
                                printStyle = PrintStyleType.TIMELINE;
                                break;
                        }

                        // Selects the combo item whose value equals the mapped style;
                        // m_processEvents is still true here, so any handler tied to the selection
                        // runs normally.
                        foreach (Infragistics.Win.ValueListItem item in ultraComboEditorPrintStyle.Items)
                        {
                            if ((PrintStyleType)item.DataValue == printStyle)
                            {
                                ultraComboEditorPrintStyle.SelectedItem = item;
                                break;
                            }
                        }

                        // InitializeControls runs with m_processEvents false, so any
                        // UpdatePrintDocument call it triggers returns at once instead of
                        // rebuilding from half-set controls.
                        m_processEvents = false;
                        InitializeControls();
                        m_processEvents = true;
                    }
                    catch
                    {
                        // Any failure while loading into the schedule document, including a failed
                        // selection, lands here and selects the LIST style instead.
                        try
                        {
                            m_processEvents = false;
                            // Datagrid Control
                            foreach (Infragistics.Win.ValueListItem item in ultraComboEditorPrintStyle.Items)
                            {
                                // The same selection loop as the outer branch; a failure in it
                                // passes control to the next catch, which loads the file into the
                                // screen document.
                                if ((PrintStyleType)item.DataValue == PrintStyleType.LIST)
                                {
                                    ultraComboEditorPrintStyle.SelectedItem = item;
                                    break;
                                }
                            }
                            m_processEvents = true;
                        }
                        catch
                        {
                            // Last fallback: the file is loaded into the screen document, and the
                            // list style, the title and the color check box are then taken from
                            // it. An exception here leaves this catch and reaches the outer one.
                            ultraPrintDocumentScreen.LoadFromBinary(filename);

                            m_processEvents = false;
                            // Datagrid Control
                            foreach (Infragistics.Win.ValueListItem item in ultraComboEditorPrintStyle.Items)
                            {
                                if ((PrintStyleType)item.DataValue == PrintStyleType.LIST)
                                {
                                    ultraComboEditorPrintStyle.SelectedItem = item;
                                    break;
                                }
                            }

                            // The title editor and color check box are updated while
                            // m_processEvents is false, so these changes do not rebuild the
                            // document until the update call at the end.
                            ultraTextEditorTitle.Text = ultraPrintDocumentScreen.Header.TextCenter;
                            if (ultraPrintDocumentScreen.PrintColorStyle == ColorRenderMode.Color)
                            {
                                ultraCheckEditorColor.Checked = true;
                            }
                            else
                            {
                                ultraCheckEditorColor.Checked = false;
                            }
                            m_processEvents = true;
                        }
                    }

                    // Whichever branch ran, events are turned back on and the document is rebuilt
                    // once from the controls as they now stand.
                    m_processEvents = true;
                    UpdatePrintDocument();
                }
                dlg.Dispose();
            }
            catch (Exception ex)
            {
                // The flag is restored before the error is recorded and rethrown, so a failed load
                // does not leave UpdatePrintDocument stuck doing nothing.
                m_processEvents = true;
                ErrorHandler.StackError(ex);
                throw;
            }
        }
#endregion
    }
}
