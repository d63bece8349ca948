/*
 * Handles the print form's events: choosing a print style, picking a named date range or explicit
 * start and end dates, adjusting daily and weekly time windows, toggling layout options, and
 * running print, page setup, preview and close. Nearly every handler ends by calling
 * UpdatePrintDocument, so the schedule print document is rebuilt from the current control state
 * after each change. The shared m_processEvents flag is cleared while a handler sets other
 * controls in code. The style, range and date handlers skip their work while it is false, so the
 * cascaded value changes don't each save settings and rebuild the document. Range choices are
 * saved to ProgramSettings under the selected print style as they change and again when the form
 * closes.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System.Resources;
using System.Globalization;
using Infragistics.Win.Printing;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormPrint : LocalizableForm
    {
        /// <summary>
        /// Switches the form to the print style picked in the style combo. It shows only that
        /// style's layout group and options, restores the style's saved range, and points the print
        /// document at the matching schedule print style and date span. Styles in the gated list
        /// never reach the switch: they open the upgrade prompt and put the combo back to MONTHLY.
        /// </summary>
        private void ultraComboEditorPrintStyle_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Unboxing cast; the combo's Value must hold a PrintStyleType, otherwise the cast
                // throws and the catch below shows the error.
                PrintStyleType pst = (PrintStyleType)ultraComboEditorPrintStyle.Value;
                if (pst == PrintStyleType.YEARLY || pst == PrintStyleType.TIMELINE || pst == PrintStyleType.DETAILS || pst == PrintStyleType.MEMO || pst == PrintStyleType.LIST || pst == PrintStyleType.TRIFOLD || pst == PrintStyleType.CALENDAR_VIEW)
                {
                    Utilities.MainForm.ShowUpgradeToProForm(this);
                    // Return so no layout work is done for the rejected style; the combo now shows
                    // MONTHLY instead.
                    ultraComboEditorPrintStyle.Value = PrintStyleType.MONTHLY;
                    return;
                }

                // Skipped while m_processEvents is false, which other handlers in this form set
                // while they change controls themselves.
                if (m_processEvents)
                {
                    try
                    {
                        // Cleared before any control is touched. The range combo assignments in
                        // the switch then make ultraComboEditorShowRange_ValueChanged return
                        // early, instead of saving a range under the new style and rebuilding the
                        // document once per control.
                        m_processEvents = false;
                        // Called before the switch assigns the style's saved range to
                        // ultraComboEditorShowRange.
                        UpdateAvailableDateRanges();

                        // Hide print style dialogs
                        ultraGroupBoxDailyLayout.Visible = false;
                        // Every style group and the font size controls are hidden first, so each
                        // case below only has to turn on what its own style uses.
                        ultraGroupBoxDetailsLayout.Visible = false;
                        ultraGroupBoxListLayout.Visible = false;
                        ultraGroupBoxMemoLayout.Visible = false;
                        ultraGroupBoxMonthlyLayout.Visible = false;
                        ultraGroupBoxTriFoldLayout.Visible = false;
                        ultraGroupBoxWeeklyLayout.Visible = false;
                        ultraComboEditorFontSize.Visible = false;
                        ultraCheckEditorFontSize.Visible = false;

                        switch (pst)
                        {
                            case PrintStyleType.DAILY:
                                ultraSchedulePrintDocument.PrintStyle = SchedulePrintStyle.Daily;
                                ultraGroupBoxDailyLayout.Visible = true;
                                ultraCheckEditorIncludeDateHeader.Visible = true;
                                // Daily clears the exclude-non-working-days check as well as
                                // hiding it, so a check left on by another style is not kept for a
                                // daily print.
                                ultraCheckEditorExcludeNonWorkingDays.Checked = false;
                                ultraCheckEditorExcludeNonWorkingDays.Visible = false;
                                ultraCheckEditorDateColors.Visible = false;
                                ultraGroupBoxRange.Visible = true;
                                // Each style's range is a string saved by SavePrintRange;
                                // assigning it here restores the last range used with this style.
                                ultraComboEditorShowRange.Value = ProgramSettings.PrintRangeDaily;
                                UpdateDateRange();
                                break;
                            case PrintStyleType.DETAILS:
                                ultraSchedulePrintDocument.PrintStyle = SchedulePrintStyle.EventListing;
                                ultraGroupBoxDetailsLayout.Visible = true;
                                ultraCheckEditorIncludeDateHeader.Visible = false;
                                ultraCheckEditorExcludeNonWorkingDays.Visible = false;
                                ultraCheckEditorDateColors.Visible = false;
                                ultraComboEditorShowRange.Value = ProgramSettings.PrintRangeDetails;
                                ultraGroupBoxRange.Visible = true;
                                break;
                            // LIST sets no PrintStyle on ultraSchedulePrintDocument, and after the
                            // switch it skips the date-range assignment. The list is driven by the
                            // event and task list range settings instead.
                            case PrintStyleType.LIST:
                                ultraGroupBoxListLayout.Visible = true;
                                ultraCheckEditorExcludeNonWorkingDays.Visible = false;
                                ultraCheckEditorIncludeDateHeader.Visible = false;
                                ultraGroupBoxRange.Visible = true;
                                ultraCheckEditorDateColors.Visible = false;
                                // Only for an explicit range are the saved list start and end
                                // dates copied into m_startDate and m_endDate; other range names
                                // leave both dates as they were.
                                if (ProgramSettings.ViewEventListRange == "A range of dates")
                                {
                                    m_startDate = ProgramSettings.ViewEventListStartDate;
                                    m_endDate = ProgramSettings.ViewEventListEndDate;
                                }

                                ultraComboEditorShowRange.Value = ProgramSettings.ViewEventListRange;
                                // The task range combo is only filled here, from the task list
                                // setting; its own handler just rebuilds the document.
                                ultraComboEditorShowRangeTasks.Value = ProgramSettings.ViewTaskListRange;


                                break;
                            case PrintStyleType.MEMO:
                                ultraSchedulePrintDocument.PrintStyle = SchedulePrintStyle.EventListingMemo;
                                ultraGroupBoxMemoLayout.Visible = true;
                                ultraCheckEditorIncludeDateHeader.Visible = false;
                                ultraCheckEditorExcludeNonWorkingDays.Visible = false;
                                ultraCheckEditorDateColors.Visible = false;
                                ultraGroupBoxRange.Visible = true;
                                ultraComboEditorShowRange.Value = ProgramSettings.PrintRangeMemo;
                                break;
                            // MONTHLY is also the style the gated styles fall back to.
                            case PrintStyleType.MONTHLY:
                                ultraGroupBoxMonthlyLayout.Visible = true;
                                ultraSchedulePrintDocument.PrintStyle = SchedulePrintStyle.Monthly;
                                ultraCheckEditorIncludeDateHeader.Visible = true;
                                ultraCheckEditorExcludeNonWorkingDays.Visible = true;
                                ultraCheckEditorDateColors.Visible = true;
                                ultraGroupBoxRange.Visible = true;
                                ultraComboEditorShowRange.Value = ProgramSettings.PrintRangeMonthly;
                                UpdateDateRange();
                                break;
                            // Weekly ends with exclude-non-working-days and date colours hidden,
                            // because the later visibility assignment wins, while the date header
                            // stays visible.
                            case PrintStyleType.WEEKLY:
                                ultraGroupBoxWeeklyLayout.Visible = true;
                                ultraSchedulePrintDocument.PrintStyle = SchedulePrintStyle.Weekly;
                                ultraCheckEditorIncludeDateHeader.Visible = true;
                                ultraCheckEditorExcludeNonWorkingDays.Visible = true;
                                ultraGroupBoxRange.Visible = true;
                                ultraComboEditorShowRange.Value = ProgramSettings.PrintRangeWeekly;
                                ultraCheckEditorExcludeNonWorkingDays.Visible = false;
                                ultraCheckEditorDateColors.Visible = false;
                                UpdateDateRange();
                                break;
                            case PrintStyleType.YEARLY:
                                ultraCheckEditorIncludeDateHeader.Visible = true;
                                ultraCheckEditorExcludeNonWorkingDays.Visible = true;
                                ultraSchedulePrintDocument.PrintStyle = SchedulePrintStyle.Yearly;
                                ultraCheckEditorDateColors.Visible = true;
                                ultraGroupBoxRange.Visible = true;
                                ultraComboEditorShowRange.Value = ProgramSettings.PrintRangeYearly;
                                break;
                        }

                        // Runs for every style after the switch, including the styles whose case
                        // does not call it (details, list, memo and yearly), with the range just
                        // restored.
                        UpdateDateRange();

                        // Reads the combo again rather than pst; the two match here because the
                        // gate above has already returned for rejected styles.
                        if ((PrintStyleType)ultraComboEditorPrintStyle.Value != PrintStyleType.LIST)
                        {
                            // Non-list styles print an explicit span from m_startDate to
                            // m_endDate.
                            ultraSchedulePrintDocument.PrintRange = SchedulePrintRange.DateRange;
                            ultraSchedulePrintDocument.StartDate = m_startDate;
                            ultraSchedulePrintDocument.EndDate = m_endDate;
                        }
                    }
                    finally
                    {
                        // Restored in finally so an exception in the switch does not leave the
                        // range and date handlers disabled.
                        m_processEvents = true;
                    }

                    // Outside the try/finally, so the rebuild runs once, with m_processEvents
                    // true, after all controls are set.
                    UpdatePrintDocument();
                }
            }
            catch (Exception ex)
            {
                m_processEvents = true;
                ErrorHandler.DisplayError(ex);
                m_processEvents = true;
            }

        }

        /// <summary>
        /// A new range choice is saved under the current print style, then UpdateDateRange derives
        /// dates from it, then the document is rebuilt, in that order.
        /// </summary>
        private void ultraComboEditorShowRange_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Returns while another handler sets this combo in code, for example when the
                // start and end date handlers switch it to "A range of dates".
                if (!m_processEvents)
                    return;

                SavePrintRange();

                UpdateDateRange();

                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// The task range has no per-style setting to save; only the document is rebuilt.
        /// </summary>
        private void ultraComboEditorShowRangeTasks_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_processEvents)
                    return;

                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Handles a new start date. It keeps the end date from falling before it, marks the range
        /// as custom, stores the start in settings and rebuilds the document.
        /// </summary>
        private void ultraCalendarComboStartDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_processEvents)
                    return;

                // Cleared so that setting the end date combo and the range combo below does not
                // run their handlers in the middle of this one.
                m_processEvents = false;

                DateTime testDate = DateTime.Today;
                // If the text does not parse, TryParse leaves testDate as DateTime.MinValue. The
                // end date check below then never fires, and m_startDate is kept.
                bool startParsed = DateTime.TryParse(ultraCalendarComboStartDate.Text, out testDate);

                // Changing start date should move end date if not after start date.
                if (m_endDate < testDate)
                {
                    // The end is pushed to 23:59:59 on the new start day so that whole day is
                    // printed; a start on day D with an end on the day before gives an end of D
                    // 23:59:59.
                    m_endDate = testDate;
                    m_endDate = m_endDate.Add(new TimeSpan(23, 59, 59));
                    ultraCalendarComboEndDate.Value = m_endDate;
                }

                // Set while events are off, so ultraComboEditorShowRange_ValueChanged returns
                // early and runs neither SavePrintRange nor UpdateDateRange for this change.
                ultraComboEditorShowRange.Value = "A range of dates";

                if (startParsed)
                {
                    m_startDate = testDate;
                    ProgramSettings.PrintStartDate = m_startDate;
                }

                // Restored before the rebuild; if an exception is thrown earlier, the catch
                // restores it instead.
                m_processEvents = true;

                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
                m_processEvents = true;
            }
        }

        /// <summary>
        /// Mirrors the start date handler. An end before the current start pulls the start back to
        /// the end day, the range becomes custom, and the end is stored as the last second of its
        /// day.
        /// </summary>
        private void ultraCalendarComboEndDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_processEvents)
                    return;

                m_processEvents = false;

                DateTime testDate = DateTime.Today;
                bool endParsed = DateTime.TryParse(ultraCalendarComboEndDate.Text, out testDate);

                // The parse result is checked here because a failed parse leaves testDate at
                // DateTime.MinValue, which is below any start and would otherwise move the start
                // to it.
                if (endParsed && m_startDate > testDate)
                {
                    m_startDate = testDate;
                    ultraCalendarComboStartDate.Value = m_startDate;
                }

                ultraComboEditorShowRange.Value = "A range of dates";

                if (endParsed)
                {
                    // The time is added to the parsed date, so a typed end day D is stored as D
                    // 23:59:59 and the whole day is included.
                    m_endDate = testDate.Add(new TimeSpan(23, 59, 59));
                    ProgramSettings.PrintEndDate = m_endDate;
                }

                m_processEvents = true;

                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
                m_processEvents = true;
            }
        }

        /// <summary>
        /// Also reached from F1 and from the preview dialog's help request, which pass null for the
        /// event args.
        /// </summary>
        private void ultraButtonHelp_Click(object sender, EventArgs e)
        {
            Utilities.ShowHelp(this, "printpreviewwindow.html");
        }

        /// <summary>
        /// Prints through the standard print dialog; while m_saveAsPDF is set, this handler does
        /// nothing.
        /// </summary>
        private void ultraButtonPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Show print dialog
                if (!m_saveAsPDF)
                {
                    // Rebuilt before the dialog opens so the printed output reflects the current
                    // control state.
                    UpdatePrintDocument();

                    // With page ranges and selection switched off, the dialog only offers printing
                    // the whole document.
                    printDialog.AllowSomePages = false;
                    printDialog.AllowSelection = false;


                    if (printDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Print document
                        PrintDocument vmPrint = ultraSchedulePrintDocument;
                        PrintStyleType printStyle = (PrintStyleType)ultraComboEditorPrintStyle.Value;

                        vmPrint.Print();

                    }
                }
            }
            catch (Exception ex)
            {
                // Print errors use a message box with the print-specific title and text plus the
                // exception message rather than ErrorHandler, and the event flag is reset to true.
                this.m_processEvents = true;
                FormMessageBox.Show(this, SR.GetString("AN_ERROR_OCCURRED_WHILE_ATTEMPTING_TO_PRINT_LABEL")  +  "\n" + ex.Message, SR.GetString("ERROR_PRINTING"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// F1 and Escape act like the Help and Close buttons; other keys are ignored.
        /// </summary>
        private void FormPrint_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 Pressed - Help
            if (e.KeyCode == Keys.F1)
            {
                ultraButtonHelp_Click(sender, null);
                return;
            }

            // ESC Pressed - Close
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        // Close
        private void ultraButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Daily/Weekly time range events
        /// </summary>
        private void ultraComboEditorDailyStartTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs only when both time combos hold text. Both are parsed against today's date
                // so they can be compared as DateTime values.
                if (m_processEvents && (ultraComboEditorDailyStartTime.Text.Length > 0) && (ultraComboEditorDailyEndTime.Text.Length > 0))
                {
                    DateTime s = DateTime.Today;
                    DateTime e2 = DateTime.Today;

                    Utilities.StringToDateTime(DateTime.Today.ToShortDateString(), ultraComboEditorDailyStartTime.Text, ref s, false);
                    Utilities.StringToDateTime(DateTime.Today.ToShortDateString(), ultraComboEditorDailyEndTime.Text, ref e2, false);

                    // An end in hour 0 is read as midnight at the end of the day by moving it to
                    // tomorrow 00:00; minutes are dropped, so 12:30 AM also becomes that midnight.
                    // An 11:00 PM start with a 12:00 AM end is therefore kept as valid.
                    if (e2.Hour == 0)
                        e2 = e2.Date.AddDays(1);

                    // No correction is made when both times fall in hour 0. Otherwise an end
                    // before the start is moved to one hour after the start: a 9:00 AM start with
                    // an 8:00 AM end becomes 10:00 AM.
                    if ((s.TimeOfDay.Hours != 0) || (e2.TimeOfDay.Hours != 0))
                        if (e2 < s)
                        {
                            e2 = s.AddHours(1);
                            // Written back as text through Utilities.GetShortTimeString so the end
                            // combo shows the corrected time.
                            ultraComboEditorDailyEndTime.Text = Utilities.GetShortTimeString(e2);
                        }

                    UpdatePrintDocument();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Same rule as the daily start handler, applied to the weekly time combos.
        /// </summary>
        private void ultraComboEditorWeeklyStartTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents && (ultraComboEditorWeeklyStartTime.Text.Length > 0) && (ultraComboEditorWeeklyEndTime.Text.Length > 0))
                {
                    DateTime s = DateTime.Today;
                    DateTime e2 = DateTime.Today;

                    Utilities.StringToDateTime(DateTime.Today.ToShortDateString(), ultraComboEditorWeeklyStartTime.Text, ref s, false);
                    Utilities.StringToDateTime(DateTime.Today.ToShortDateString(), ultraComboEditorWeeklyEndTime.Text, ref e2, false);

                    // As in the daily handlers, an end in hour 0 stands for midnight at the end of
                    // the day.
                    if (e2.Hour == 0)
                        e2 = e2.Date.AddDays(1);

                    if ((s.TimeOfDay.Hours != 0) || (e2.TimeOfDay.Hours != 0))
                        if (e2 < s)
                        {
                            // The weekly end is moved to one hour after the start when it falls
                            // before it.
                            e2 = s.AddHours(1);
                            ultraComboEditorWeeklyEndTime.Text = Utilities.GetShortTimeString(e2);
                        }

                    UpdatePrintDocument();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }

        }

        /// <summary>
        /// When the end is set before the start, the start moves instead, to one hour before the
        /// end: a 10:00 AM start with a new 9:00 AM end moves the start to 8:00 AM.
        /// </summary>
        private void ultraComboEditorDailyEndTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents && (ultraComboEditorDailyStartTime.Text.Length > 0) && (ultraComboEditorDailyEndTime.Text.Length > 0))
                {
                    DateTime s = DateTime.Today;
                    DateTime e2 = DateTime.Today;

                    Utilities.StringToDateTime(DateTime.Today.ToShortDateString(), ultraComboEditorDailyStartTime.Text, ref s, false);
                    Utilities.StringToDateTime(DateTime.Today.ToShortDateString(), ultraComboEditorDailyEndTime.Text, ref e2, false);

                    // An hour-0 end again counts as the following midnight, so it is never before
                    // the start.
                    if (e2.Hour == 0)
                        e2 = e2.Date.AddDays(1);

                    if ((s.TimeOfDay.Hours != 0) || (e2.TimeOfDay.Hours != 0))
                        if (e2 < s)
                        {
                            s = e2.AddHours(-1);
                            ultraComboEditorDailyStartTime.Text = Utilities.GetShortTimeString(s);
                        }

                    UpdatePrintDocument();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }

        }

        /// <summary>
        /// Weekly version of the end handler; it adjusts the weekly start combo.
        /// </summary>
        private void ultraComboEditorWeeklyEndTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents && (ultraComboEditorWeeklyStartTime.Text.Length > 0) && (ultraComboEditorWeeklyEndTime.Text.Length > 0))
                {
                    DateTime s = DateTime.Today;
                    DateTime e2 = DateTime.Today;

                    Utilities.StringToDateTime(DateTime.Today.ToShortDateString(), ultraComboEditorWeeklyStartTime.Text, ref s, false);
                    Utilities.StringToDateTime(DateTime.Today.ToShortDateString(), ultraComboEditorWeeklyEndTime.Text, ref e2, false);

                    if (e2.Hour == 0)
                        e2 = e2.Date.AddDays(1);

                    if ((s.TimeOfDay.Hours != 0) || (e2.TimeOfDay.Hours != 0))
                        if (e2 < s)
                        {
                            s = e2.AddHours(-1);
                            ultraComboEditorWeeklyStartTime.Text = Utilities.GetShortTimeString(s);
                        }

                    UpdatePrintDocument();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }

        }

        private void ultraCheckEditorDetailsBreak_CheckedChanged(object sender, EventArgs e)
        {
            // The break combo can only be edited while its checkbox is checked.
            ultraComboEditorDetailsBreak.Enabled = ultraCheckEditorDetailsBreak.Checked;

            UpdatePrintDocument();
        }

        /// <summary>
        /// Shows or hides the preview dialog. When shown, it is owned by m_mainForm and placed
        /// beside this form.
        /// </summary>
        private void ultraCheckEditorAutoPreview_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (ultraCheckEditorAutoPreview.Checked)
                {
                    System.Windows.Forms.Screen s = System.Windows.Forms.Screen.FromControl(this);
                    UpdatePrintDocument();
                    ultraPrintPreviewDialog.Show(m_mainForm);
                    // Placed just right of this form, from the top of the working area of the
                    // screen that holds this form, stretching to that area's right edge at its
                    // full height.
                    ultraPrintPreviewDialog.Left = this.Right;
                    ultraPrintPreviewDialog.Top = s.WorkingArea.Top;
                    ultraPrintPreviewDialog.Width = s.WorkingArea.Right - ultraPrintPreviewDialog.Left;
                    ultraPrintPreviewDialog.Height = s.WorkingArea.Height;

                }
                else
                {
                    ultraPrintPreviewDialog.Hide();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// On close, saves the colour options, the current range and both print documents'
        /// component settings, resets m_calendarInfo's logical time slots from settings, and closes
        /// the preview dialog. Errors go to ErrorHandler.StackError rather than being shown, and
        /// the form still closes because e.Cancel is left unset.
        /// </summary>
        private void FormPrint_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ProgramSettings.PrintInColor = ultraCheckEditorColor.Checked;
                ProgramSettings.PrintOnlyFirstColumnInColor = ultraCheckEditorColorFirstColumn.Checked;

                // Save ranges.
                SavePrintRange();

                //Save Print Settings
               this.ultraSchedulePrintDocument.SaveComponentSettings();
               this.ultraPrintDocumentScreen.SaveComponentSettings();

                // With valid bounds, the logical day starts at FirstTimeSlotMinutes and lasts the
                // difference: 480 and 1080 give an offset of 8 hours and a duration of 10 hours.
                // Equal or reversed values fall back to a full 24-hour day from midnight.
                if(ProgramSettings.FirstTimeSlotMinutes<ProgramSettings.LastTimeSlotMinutes )
                {
                    m_calendarInfo.LogicalTimeSlotOffset = TimeSpan.FromMinutes(ProgramSettings.FirstTimeSlotMinutes);
                    m_calendarInfo.LogicalTimeSlotDuration = TimeSpan.FromMinutes(ProgramSettings.LastTimeSlotMinutes - ProgramSettings.FirstTimeSlotMinutes);
                }
                else
                {
                    m_calendarInfo.LogicalTimeSlotOffset = new TimeSpan(0);
                    m_calendarInfo.LogicalTimeSlotDuration = new TimeSpan(24, 0, 0);
                }

                this.ultraPrintPreviewDialog.Close();
            }
            catch(Exception ex)
            {
                ErrorHandler.StackError(ex);
            }
        }

        /// <summary>
        /// Stores the range combo's current entry, as its ToString text, under the setting for the
        /// selected print style. The list style stores nothing here; its ranges come from the view
        /// list settings read by the style handler.
        /// </summary>
        private void SavePrintRange()
        {
            switch ((PrintStyleType)ultraComboEditorPrintStyle.Value)
            {
                case PrintStyleType.DAILY:
                    ProgramSettings.PrintRangeDaily = ((object )ultraComboEditorShowRange.Value).ToString();
                    break;
                case PrintStyleType.WEEKLY:
                    ProgramSettings.PrintRangeWeekly = ((object )ultraComboEditorShowRange.Value).ToString();
                    break;
                case PrintStyleType.MONTHLY:
                    ProgramSettings.PrintRangeMonthly = ((object )ultraComboEditorShowRange.Value).ToString();
                    break;
                case PrintStyleType.YEARLY:
                    ProgramSettings.PrintRangeYearly = ((object )ultraComboEditorShowRange.Value).ToString();
                    break;
                case PrintStyleType.TIMELINE:
                    ProgramSettings.PrintRangeTimeline = ((object )ultraComboEditorShowRange.Value).ToString();
                    break;
                case PrintStyleType.DETAILS:
                    ProgramSettings.PrintRangeDetails = ((object )ultraComboEditorShowRange.Value).ToString();
                    break;
                case PrintStyleType.MEMO:
                    ProgramSettings.PrintRangeMemo = ((object )ultraComboEditorShowRange.Value).ToString();
                    break;
                case PrintStyleType.TRIFOLD:
                    ProgramSettings.PrintRangeTriFold = ((object)ultraComboEditorShowRange.Value).ToString();
                    break;
                case PrintStyleType.LIST:
                    break;
            }
        }

        /// <summary>
        /// This and the option handlers below only rebuild the document and show any error it
        /// raises.
        /// </summary>
        private void ultraCheckEditorIncludeDateHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraCheckEditorExcludeNonWorkingDays_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraCheckEditorMemoBreak_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraCheckEditorMonthlyCompressWeekends_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraCheckEditorMonth2Pages_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraComboEditorMonthlyLayoutStyle_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraComboEditorMemoBreak_ValueChanged(object sender, EventArgs e)
        {

            try
            {
                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraComboEditorListContent_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A list content change first re-runs UpdateAvailableDateRanges, as a style change
                // does, before the rebuild.
                UpdateAvailableDateRanges();
                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraComboEditorDetailsBreak_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Sends the preview dialog's help request to the same page as the Help button.
        /// </summary>
        private void ultraPrintPreviewDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            try
            {
                ultraButtonHelp_Click(sender, null);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// A user closing the preview only hides it, so the dialog instance is kept. The auto
        /// preview box is unchecked so it matches; other close reasons proceed normally.
        /// </summary>
        private void ultraPrintPreviewDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    ultraPrintPreviewDialog.Hide();
                    ultraCheckEditorAutoPreview.Checked = false;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// The preview's own printing is cancelled and routed through ultraButtonPrint_Click.
        /// Printing from the preview therefore shows the print dialog, follows m_saveAsPDF and
        /// rebuilds the document first.
        /// </summary>
        private void ultraPrintPreviewDialog_Printing(object sender, PrintingEventArgs e)
        {
            try
            {
                e.Cancel = true;
                ultraButtonPrint_Click(sender, null);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Saves the current page settings to ProgramSettings and shows the page setup dialog on
        /// the print document's page and printer settings. After the dialog, it rebuilds the
        /// document and saves the settings again.
        /// </summary>
        private void ultraButtonPageSetup_Click(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument(); 

                PrintDocument vmPrint = ultraSchedulePrintDocument;
                PrintStyleType printStyle = (PrintStyleType)ultraComboEditorPrintStyle.Value;

                // Remember paper size
                ProgramSettings.PrintMarginLeft = vmPrint.DefaultPageSettings.Margins.Left;
                ProgramSettings.PrintMarginRight = vmPrint.DefaultPageSettings.Margins.Right;
                ProgramSettings.PrintMarginTop = vmPrint.DefaultPageSettings.Margins.Top;
                ProgramSettings.PrintMarginBottom = vmPrint.DefaultPageSettings.Margins.Bottom;
                ProgramSettings.PrintOrientationLandscape = vmPrint.DefaultPageSettings.Landscape;
                ProgramSettings.PrintPaperName = vmPrint.DefaultPageSettings.PaperSize.PaperName;
                ProgramSettings.PrintPaperWidth = vmPrint.DefaultPageSettings.PaperSize.Width;
                ProgramSettings.PrintPaperHeight = vmPrint.DefaultPageSettings.PaperSize.Height;
                
                // Margins are shown in metric units when the current region uses the metric
                // system.
                pageSetupDialog.EnableMetric = System.Globalization.RegionInfo.CurrentRegion.IsMetric;
                pageSetupDialog.PageSettings = vmPrint.DefaultPageSettings;
                pageSetupDialog.PrinterSettings = vmPrint.PrinterSettings;
                // Selects the printer paper whose name matches the stored paper name, which was
                // just taken from the document's own page settings. With no match, the page
                // settings keep their paper size.
                foreach (PaperSize ps in vmPrint.PrinterSettings.PaperSizes)
                {
                    if (ps.PaperName == ProgramSettings.PrintPaperName)
                    {
                        pageSetupDialog.PageSettings.PaperSize = ps;
                        break;
                    }
                }
                pageSetupDialog.Document = vmPrint;
                // The DialogResult is not checked, so the settings below are saved whether the
                // dialog was accepted or cancelled.
                pageSetupDialog.ShowDialog();

                UpdatePrintDocument(); 

                // Remember paper size
                ProgramSettings.PrintMarginLeft = vmPrint.DefaultPageSettings.Margins.Left;
                ProgramSettings.PrintMarginRight = vmPrint.DefaultPageSettings.Margins.Right;
                ProgramSettings.PrintMarginTop = vmPrint.DefaultPageSettings.Margins.Top;
                ProgramSettings.PrintMarginBottom = vmPrint.DefaultPageSettings.Margins.Bottom;
                ProgramSettings.PrintOrientationLandscape = vmPrint.DefaultPageSettings.Landscape;
                ProgramSettings.PrintPaperName = vmPrint.DefaultPageSettings.PaperSize.PaperName;
                ProgramSettings.PrintPaperWidth = vmPrint.DefaultPageSettings.PaperSize.Width;
                ProgramSettings.PrintPaperHeight = vmPrint.DefaultPageSettings.PaperSize.Height;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraCheckEditorColor_CheckedChanged(object sender, EventArgs e)
        {

            // Colour printing changes only require a rebuild; the checkbox value is saved to
            // settings when the form closes.
            UpdatePrintDocument();
        }

        /// <summary>
        /// The three tri-fold panel combos and the merge-calendars checkbox below only rebuild the
        /// document.
        /// </summary>
        private void ultraComboEditorTriFoldLeft_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }

        }

        private void ultraComboEditorTriFoldCenter_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }

        }

        private void ultraComboEditorTriFoldRight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }

        }

        private void ultraCheckEditorTriFoldMergeCalendars_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }

        }
   }
}
