/*
 * Part of the print form that keeps its date-range controls in step with the chosen print style
 * and range option. UpdateDateRange turns the selected range option into m_startDate and
 * m_endDate, writes them into the start and end calendar combos, and then calls
 * UpdatePrintDocument. UpdateAvailableDateRanges shows or hides the range group boxes and the
 * first-column colour option for the current print style and list content. It also adds or removes
 * "All dates" as the last range item. Both methods log any exception through
 * ErrorHandler.StackError and rethrow it.
 */
using System;
using System.Windows.Forms;
using System.Text;
using Infragistics.Win.UltraWinSchedule;
using System.Resources;
using Infragistics.Win.UltraWinSchedule.Printing;
using System.Drawing.Printing;
using Microsoft.Win32.SafeHandles;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Summary description for FormPrint.
    /// </summary>
    public partial class FormPrint : LocalizableForm
    {
        #region Calendar VM
        /// <summary>
        /// Works out the start and end of the print range from the selected range option. Any
        /// selected value that matches no case falls back to the main form's displayed dates.
        /// </summary>
        private void UpdateDateRange()
        {
            // m_processEvents is cleared while the combo values are written and put back
            // afterwards, so its earlier state is kept in a local.
            var tempProcessEvents = m_processEvents;
            try
            {
                m_processEvents = false;
                // When no range is selected, the dates are left unchanged, but the flag is still
                // restored and UpdatePrintDocument still runs.
                if (ultraComboEditorShowRange.Value != null)
                {
                    var today = DateTime.Today;

                    // The range controls are shown by default; only the "All dates" case hides
                    // them again.
                    ultraLabelDateRange.Visible = true;
                    ultraCalendarComboStartDate.Visible = true;
                    ultraLabelTo.Visible = true;
                    ultraCalendarComboEndDate.Visible = true;

                    switch (ultraComboEditorShowRange.Value.ToString())
                    {
                        case "Today":
                            m_startDate = DateTime.Today;
                            m_endDate = DateTime.Today;
                            break;
                        case "Tomorrow":
                            m_startDate = DateTime.Today.AddDays(1);
                            m_endDate = DateTime.Today.AddDays(1);
                            break;
                        case "This week":
                            {
                                // The week starts at the day returned by GetFirstDayOfWeek and
                                // ends 6 days, 23 hours, 59 minutes and 59 seconds later. If that
                                // day is a Monday at midnight, the range ends Sunday at 23:59:59.
                                m_startDate = Utilities.GetFirstDayOfWeek(DateTime.Today);
                                m_endDate = m_startDate.Add(new TimeSpan(6, 23, 59, 59));
                            }
                            break;
                        // Each "next N days" option ends N days after today at 23:59:59, so it
                        // covers N+1 calendar days including today. For example, seven days from a
                        // Monday reaches the following Monday.
                        case "The next 7 days":
                            m_startDate = DateTime.Today;
                            m_endDate = DateTime.Today.Add(new TimeSpan(7, 23, 59, 59));
                            break;
                        case "The next 14 days":
                            m_startDate = DateTime.Today;
                            m_endDate = DateTime.Today.Add(new TimeSpan(14, 23, 59, 59));
                            break;
                        case "The next 31 days":
                            m_startDate = DateTime.Today;
                            m_endDate = DateTime.Today.Add(new TimeSpan(31, 23, 59, 59));
                            break;
                        case "The next 90 days":
                            m_startDate = DateTime.Today;
                            m_endDate = DateTime.Today.Add(new TimeSpan(90, 23, 59, 59));
                            break;
                        case "The next 180 days":
                            m_startDate = DateTime.Today;
                            m_endDate = DateTime.Today.Add(new TimeSpan(180, 23, 59, 59));
                            break;
                        case "The next 365 days":
                            m_startDate = DateTime.Today;
                            m_endDate = DateTime.Today.Add(new TimeSpan(365, 23, 59, 59));
                            break;
                        case "Previous month":
                            {
                                // The range starts on the first of last month and ends one second
                                // before the first of this month. AddMonths carries a January
                                // start back into December of the previous year.
                                m_startDate = new DateTime(today.Year, today.Month, 1).AddMonths(-1);
                                m_endDate = m_startDate.AddMonths(1);
                                m_endDate = m_endDate.Subtract(new TimeSpan(0, 0, 1));
                            }
                            break;
                        case "This calendar month":
                            {
                                m_startDate = new DateTime(today.Year, today.Month, 1);
                                m_endDate = m_startDate.AddMonths(1);
                                m_endDate = m_endDate.Subtract(new TimeSpan(0, 0, 1));
                            }
                            break;
                        case "This month and the next":
                            {
                                // The range covers the current and the following month: it ends
                                // one second before the first day two months ahead.
                                m_startDate = new DateTime(today.Year, today.Month, 1);
                                m_endDate = m_startDate.AddMonths(2);
                                m_endDate = m_endDate.Subtract(new TimeSpan(0, 0, 1));
                            }
                            break;
                        case "Next month":
                            {
                                m_startDate = new DateTime(today.Year, today.Month, 1).AddMonths(1);
                                m_endDate = m_startDate.AddMonths(1);
                                m_endDate = m_endDate.Subtract(new TimeSpan(0, 0, 1));
                            }
                            break;
                        case "This calendar year":
                            {
                                // The year starts on the first of January. Adding twelve months
                                // and subtracting a second gives the last second of the
                                // thirty-first of December.
                                m_startDate = new DateTime(today.Year, 1, 1);
                                m_endDate = m_startDate.AddMonths(12);
                                m_endDate = m_endDate.Subtract(new TimeSpan(0, 0, 1));
                            }
                            break;
                        case "A range of dates":
                            // On a failed parse, TryParse writes DateTime.MinValue into
                            // m_startDate rather than leaving it as it was.
                            if (ultraCalendarComboStartDate.Value.ToString().Length > 0)
                            {
                                DateTime.TryParse(ultraCalendarComboStartDate.Text, out m_startDate);
                            }
                            if (ultraCalendarComboEndDate.Value.ToString().Length > 0)
                            {
                                DateTime etempDate = DateTime.Today;
                                // The end is the date part of the parsed text plus 86399 seconds,
                                // which is 23:59:59 on that day. A failed parse likewise yields
                                // DateTime.MinValue before this adjustment.
                                DateTime.TryParse(ultraCalendarComboEndDate.Text, out etempDate);
                                m_endDate = etempDate.Date;
                                m_endDate = m_endDate.AddSeconds(24 * 60 * 60 - 1);
                            }

                            // Only the custom range is stored in ProgramSettings; none of the
                            // other options write the settings.
                            ProgramSettings.PrintStartDate = m_startDate;
                            ProgramSettings.PrintEndDate = m_endDate;
                            break;
                        case "The selected dates":
                            // The range spans from the first selected range's start to the last
                            // one's end, so any gaps between selected ranges are included.
                            if (m_calendarInfo.SelectedDateRanges.Count > 0)
                            {
                                m_startDate = m_calendarInfo.SelectedDateRanges[0].StartDate;
                                m_endDate = m_calendarInfo.SelectedDateRanges[m_calendarInfo.SelectedDateRanges.Count - 1].EndDate;
                            }
                            else
                            {
                                // With nothing selected, the dates shown on the main form are used
                                // instead.
                                m_startDate = m_mainForm.FirstDisplayedDate;
                                m_endDate = m_mainForm.LastDisplayedDate;
                            }

                            break;
                        // m_startDate and m_endDate keep their earlier values here. The hidden
                        // combos below still receive them.
                        case "All dates":
                            ultraLabelDateRange.Visible = false;
                            ultraCalendarComboStartDate.Visible = false;
                            ultraLabelTo.Visible = false;
                            ultraCalendarComboEndDate.Visible = false;
                            break;
                        default:
                            m_startDate = m_mainForm.FirstDisplayedDate;
                            m_endDate = m_mainForm.LastDisplayedDate;
                            break;
                    }
                    // These assignments happen while m_processEvents is false.
                    ultraCalendarComboStartDate.Value = m_startDate;
                    ultraCalendarComboEndDate.Value = m_endDate;
                }
                m_processEvents = tempProcessEvents;

                UpdatePrintDocument();
            }
            catch (Exception error)
            {
                // On failure, the flag is set to true rather than restored to its saved value, and
                // the exception is rethrown unchanged.
                ErrorHandler.StackError(error);
                m_processEvents = true;
                throw;
            }

        }


        /// <summary>
        /// Adjusts which range controls are visible. Keeps "All dates" offered as a range choice
        /// only for list-style printing of content other than contacts or tasks.
        /// </summary>
        private void UpdateAvailableDateRanges()
        {
            try
            {
                if (ultraComboEditorPrintStyle.Value != null)
                {
                    // The combo's value is cast directly, so it must hold a PrintStyleType.
                    PrintStyleType printStyle = (PrintStyleType)ultraComboEditorPrintStyle.Value;

                    // The branches below read the last item of the range list, so an empty list
                    // skips all of them, visibility changes included.
                    if (ultraComboEditorShowRange.Items.Count > 0)
                    {
                        if (printStyle == PrintStyleType.LIST)
                        {
                            // Contacts have no dates, so both range group boxes and the
                            // first-column colour option are hidden.
                            if (ultraComboEditorListContent.Value.ToString() == "Contacts")
                            {
                                ultraGroupBoxRange.Visible = false;
                                ultraGroupBoxRangeTasks.Visible = false;
                                ultraCheckEditorColorFirstColumn.Visible = false;
                            }
                            else if (ultraComboEditorListContent.Value.ToString() == "Tasks")
                            {
                                ultraGroupBoxRange.Visible = false;
                                ultraGroupBoxRangeTasks.Visible = true;
                                ultraCheckEditorColorFirstColumn.Visible = true;
                            }
                            else
                            {
                                ultraGroupBoxRange.Visible = true;
                                ultraGroupBoxRangeTasks.Visible = false;
                                ultraCheckEditorColorFirstColumn.Visible = true;

                                // "All dates" is added only when it is not already the last item,
                                // so repeated calls never add it twice. This check relies on the
                                // entry always being kept last.
                                if (ultraComboEditorShowRange.Items[ultraComboEditorShowRange.Items.Count - 1].DataValue.ToString() != "All dates")
                                {
                                    ultraComboEditorShowRange.Items.Add("All dates", SR.GetString("ALL_DATES"));
                                }
                            }
                        }
                        else
                        {
                            ultraGroupBoxRangeTasks.Visible = false;
                            ultraGroupBoxRange.Visible = true;
                            ultraCheckEditorColorFirstColumn.Visible = true;

                            // For any style other than list, the trailing "All dates" entry is
                            // removed if present. A later switch back to list adds it again.
                            if (ultraComboEditorShowRange.Items[ultraComboEditorShowRange.Items.Count - 1].DataValue.ToString() == "All dates")
                            {
                                ultraComboEditorShowRange.Items.RemoveAt(ultraComboEditorShowRange.Items.Count - 1);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                // The exception is logged before being rethrown to the caller.
                throw e;
            }
        }
        #endregion
    }
}
