/*
 * Handles the events of the print options form. Most handlers write the new option to
 * ProgramSettings, and for font size also to m_creationOverrides, before calling
 * UpdatePrintDocument, so the rebuilt document already sees the change. The Shown handler sets a
 * full midnight-to-midnight logical day on m_calendarInfo and lines up controls whose captions may
 * have grown. When m_saveAsPDF is set, each page the schedule document prints is captured as a
 * bitmap into m_pdfBand and m_pdfReport is published to m_pdfFilename. Dispose unhooks the
 * handlers before the components go away.
 */
#define RICH_TEXT_SUPPORT
#define CUSTOM_PRINT_DOCUMENT

using Microsoft.Win32;
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using System.Drawing;
using System.Drawing.Printing;
using Infragistics.Win.UltraWinEditors;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using Infragistics.Documents.Report;
using Infragistics.Documents.Report.Section;
using Infragistics.Documents.Report.Band;

using Pribedex.Applications.Selmezo.Data;


namespace Pribedex.Applications.Selmezo
{
    public partial class FormPrint : LocalizableForm
    {
        #region Event Handling

        #region COMBO EDITOR EVENTS

        /// <summary>
        /// Shows or hides the weekly times and descriptions options to match the layout style, then
        /// rebuilds the print document.
        /// </summary>
        private void ultraComboEditorWeeklyLayoutStyle_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the exact text "Style 1" shows the two options; any other style hides them.
                // Hiding does not change their Checked values, so ProgramSettings.PrintWeekTimes
                // and PrintWeekDescriptions keep what they held. A null Value throws here and goes
                // to ErrorHandler.
                ultraCheckEditorWeeklyShowTimes.Visible = ultraComboEditorWeeklyLayoutStyle.Value.ToString() == "Style 1";
                ultraCheckEditorWeeklyShowDescriptions.Visible = ultraComboEditorWeeklyLayoutStyle.Value.ToString() == "Style 1";

                // Runs after the visibility change, so the rebuilt document is made with the
                // controls in their new state.
                UpdatePrintDocument();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Only rebuilds the document; whatever reads this box does so inside UpdatePrintDocument.
        /// </summary>
        private void ultraCheckEditorColorEventDates_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }
        
        #endregion

        #region FORM EVENTS

        /// <summary>
        /// Runs each time the form is shown. It resets the logical day and adjusts control
        /// positions after captions have their final widths.
        /// </summary>
        private void FormPrint_Shown(object sender, EventArgs e)
        {
            try
            {
                // An offset of zero with a 24-hour duration makes each logical day run from
                // midnight to midnight, so events fall on their calendar dates.
                m_calendarInfo.LogicalTimeSlotOffset = new TimeSpan(0, 0, 0);
                m_calendarInfo.LogicalTimeSlotDuration = new TimeSpan(24, 0, 0);

                // Setting Checked from code raises ultraCheckEditorAutoPreview_CheckedChanged just
                // as a user click would.
                if (m_printPreviewCommanded)
                {
                    ultraCheckEditorAutoPreview.Checked = true;
                }

                // ALIGNMENT
                ultraComboEditorFontSize.Left = ultraCheckEditorFontSize.Right + 4;

                // Each combo is placed 4 pixels to the right of its check box. For example, a
                // check box whose Right is 120 puts the combo's Left at 124.
                ultraComboEditorDetailsBreak.Left = ultraCheckEditorDetailsBreak.Right + 4;

                // Moves the range controls only when the label overlaps the combo. Example: label
                // Right 90 and combo Left 80 gives combo Left 92, and with a group box 300 wide
                // the width is 300 - 92 - 12 = 196.
                if (ultraLabelRange.Right > this.ultraComboEditorShowRange.Left)
                {
                    ultraComboEditorShowRange.Left = ultraLabelRange.Right + 2;
                    ultraComboEditorShowRange.Width = ultraGroupBoxRange.Width - ultraComboEditorShowRange.Left - 12;

                    // The start date, the "to" label and the end date are chained left to right
                    // with 2-pixel gaps, starting under the combo's new Left.
                    ultraCalendarComboStartDate.Left = ultraComboEditorShowRange.Left;
                    ultraLabelTo.Left = ultraCalendarComboStartDate.Right + 2;
                    ultraCalendarComboEndDate.Left = ultraLabelTo.Right + 2;
                }

                // The same overlap test for the tasks range combo. The new Left and Width are
                // worked out from ultraLabelRange and ultraGroupBoxRange.
                if (ultraLabelPrintRangeTasks.Right > this.ultraComboEditorShowRangeTasks.Left)
                {
                    ultraComboEditorShowRangeTasks.Left = ultraLabelRange.Right + 2;
                    ultraComboEditorShowRangeTasks.Width = ultraGroupBoxRange.Width - ultraComboEditorShowRangeTasks.Left - 12;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }
        
        #endregion

        #region TEXT EDIT EVENTS

        /// <summary>
        /// Only rebuilds the document, which reads the box's state when it is made.
        /// </summary>
        private void ultraCheckEditorDateColors_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }
        #endregion

        #region TOOL EVENTS

        /// <summary>
        /// Sends toolbar clicks to the same methods the form's buttons use, so the two paths act
        /// alike.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                // Matches on the tool's Key string. A key not listed here does nothing.
                switch (e.Tool.Key)
                {
                    case "Save Print Settings":
                        SavePrintSettings();
                        break;
                    case "Load Print Settings":
                        LoadPrintSettings();
                        break;
                    case "Page Setup":
                        // The ToolClickEventArgs is passed where the button handlers take
                        // EventArgs.
                        ultraButtonPageSetup_Click(sender, e);
                        break;
                    case "Print":
                        ultraButtonPrint_Click(sender, e);
                        break;
                    case "Close":
                        ultraButtonClose_Click(sender, e);
                        break;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// The title is applied when focus leaves the editor, not on each keystroke, so typing does
        /// not rebuild the document for every character.
        /// </summary>
        private void ultraTextEditorTitle_Leave(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Only rebuilds the document, which reads the recurrence option when it is made.
        /// </summary>
        private void ultraCheckEditorShowRecurrence_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Turns the font size override on or off for the current print style. The combo's Enabled
        /// state always follows the box; the stored settings and the rebuild happen only while
        /// m_processEvents is true.
        /// </summary>
        private void ultraCheckEditorMonthFontSize_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Updated before the m_processEvents check, so the combo stays in step even while
                // settings are being loaded.
                ultraComboEditorFontSize.Enabled = this.ultraCheckEditorFontSize.Checked;

                if (m_processEvents)
                {
                    // Each of daily, weekly and tri-fold keeps its own override setting; the
                    // default branch covers monthly and any other style.
                    switch ((PrintStyleType)(this.ultraComboEditorPrintStyle.Value))
                    {
                        case PrintStyleType.DAILY:
                            if (this.ultraCheckEditorFontSize.Checked)
                            {
                                // Convert.ToInt32 parses the combo text, e.g. "10" becomes 10.
                                // Text that is not a whole number throws and is shown by
                                // ErrorHandler, and nothing is stored.
                                ProgramSettings.PrintDayFontSizeOverride = Convert.ToInt32(ultraComboEditorFontSize.Text);
                                m_creationOverrides.FontSize = ProgramSettings.PrintDayFontSizeOverride;
                            }
                            else
                            {
                                // When unchecked, -1 is stored both in the current overrides and
                                // in the saved setting for this style.
                                m_creationOverrides.FontSize = -1;
                                ProgramSettings.PrintDayFontSizeOverride = -1;
                            }
                            break;
                        case PrintStyleType.WEEKLY:
                            if (this.ultraCheckEditorFontSize.Checked)
                            {
                                ProgramSettings.PrintWeekFontSizeOverride = Convert.ToInt32(ultraComboEditorFontSize.Text);
                                m_creationOverrides.FontSize = ProgramSettings.PrintWeekFontSizeOverride;
                            }
                            else
                            {
                                m_creationOverrides.FontSize = -1;
                                ProgramSettings.PrintWeekFontSizeOverride = -1;
                            }
                            break;
                        case PrintStyleType.TRIFOLD:
                            if (this.ultraCheckEditorFontSize.Checked)
                            {
                                ProgramSettings.PrintTriFoldFontSizeOverride = Convert.ToInt32(ultraComboEditorFontSize.Text);
                                m_creationOverrides.FontSize = ProgramSettings.PrintTriFoldFontSizeOverride;
                            }
                            else
                            {
                                m_creationOverrides.FontSize = -1;
                                ProgramSettings.PrintTriFoldFontSizeOverride = -1;
                            }
                            break;
                        default:
                            if (this.ultraCheckEditorFontSize.Checked)
                            {
                                ProgramSettings.PrintMonthFontSizeOverride = Convert.ToInt32(ultraComboEditorFontSize.Text);
                                m_creationOverrides.FontSize = ProgramSettings.PrintMonthFontSizeOverride;
                            }
                            else
                            {
                                m_creationOverrides.FontSize = -1;
                                ProgramSettings.PrintMonthFontSizeOverride = -1;
                            }
                            break;
                    }
                    // The document is rebuilt only after m_creationOverrides.FontSize holds the
                    // value for the current style.
                    UpdatePrintDocument();
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Saves the chosen size for the current print style even when the override box is
        /// unchecked, so the size is kept for later. Unlike the check box handler, this one is not
        /// gated by m_processEvents.
        /// </summary>
        private void ultraComboEditorMonthFontSize_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The same per-style switch as in the check box handler; the default branch stores
                // the monthly setting.
                switch ((PrintStyleType)(this.ultraComboEditorPrintStyle.Value))
                {
                    case PrintStyleType.DAILY:
                        ProgramSettings.PrintDayFontSizeOverride = Convert.ToInt32(ultraComboEditorFontSize.Text);
                        m_creationOverrides.FontSize = ProgramSettings.PrintDayFontSizeOverride;
                        break;
                    case PrintStyleType.WEEKLY:
                        ProgramSettings.PrintWeekFontSizeOverride = Convert.ToInt32(ultraComboEditorFontSize.Text);
                        m_creationOverrides.FontSize = ProgramSettings.PrintWeekFontSizeOverride;
                        break;
                    case PrintStyleType.TRIFOLD:
                        ProgramSettings.PrintTriFoldFontSizeOverride = Convert.ToInt32(ultraComboEditorFontSize.Text);
                        m_creationOverrides.FontSize = ProgramSettings.PrintTriFoldFontSizeOverride;
                        break;
                    default:
                        ProgramSettings.PrintMonthFontSizeOverride = Convert.ToInt32(ultraComboEditorFontSize.Text);
                        m_creationOverrides.FontSize = ProgramSettings.PrintMonthFontSizeOverride;
                        break;
                }

                // The saved setting keeps the chosen size, but the document being made ignores it
                // while the box is unchecked. Example: choosing 12 with the box unchecked saves 12
                // and leaves FontSize at -1.
                if (!ultraCheckEditorFontSize.Checked)
                {
                    m_creationOverrides.FontSize = -1;
                }

                UpdatePrintDocument();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Saves the weekly detail level from the combo's position, then rebuilds.
        /// </summary>
        private void ultraComboEditorWeeklyDetailLevel_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The index is shifted by one to get the enum value: the first entry (index 0)
                // maps to MonthViewDetailLevel value 1. This depends on the combo's items being in
                // the enum's order.
                ProgramSettings.PrintWeekDetailLevel = (MonthViewDetailLevel)(ultraComboEditorWeeklyDetailLevel.SelectedIndex + 1);
                UpdatePrintDocument();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Saves the weekly word wrap choice before the rebuild, so the new document uses it.
        /// </summary>
        private void ultraCheckEditorWeeklyWrapText_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ProgramSettings.PrintWeekWordWrap = ultraCheckEditorWeeklyWrapText.Checked;
                UpdatePrintDocument();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Saves the monthly detail level and rebuilds the document.
        /// </summary>
        private void ultraComboEditorMonthlyDetailLevel_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same mapping as the weekly combo: SelectedIndex 2 becomes MonthViewDetailLevel
                // value 3.
                ProgramSettings.PrintMonthDetailLevel = (MonthViewDetailLevel)(ultraComboEditorMonthlyDetailLevel.SelectedIndex + 1);
                UpdatePrintDocument();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Saves the monthly word wrap choice before the rebuild.
        /// </summary>
        private void ultraCheckEditorMonthlyWrapText_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ProgramSettings.PrintMonthWordWrap = ultraCheckEditorMonthlyWrapText.Checked;
                UpdatePrintDocument();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Opens the upgrade dialog as a modal window owned by this form.
        /// </summary>
        private void ultraFormattedLinkLabelProWrap_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            try
            {
                var form = new FormAboutLite(Utilities.MainForm, FormAboutLite.UpgradeType.TO_PRO);
                form.ShowDialog(this);
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                form.Dispose();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }
        #endregion

        #region PRINT DOCUMENT EVENTS

        private void ultraSchedulePrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The schedule print document draws its pages itself (header and the dates of the
            // page with their events); nothing is added to them here.
        }

        /// <summary>
        /// Runs after each page of the schedule document has printed.
        /// </summary>
        private void ultraSchedulePrintDocument_PagePrinted(object sender, PagePrintedEventArgs e)
        {
            try
            {
                // This runs only while writing a PDF. Each printed page adds its picture to the
                // band. The whole report is then published again to m_pdfFilename, so the
                // file is rewritten after every page.
                if (m_saveAsPDF)
                {
                    // The bitmap is sized from the visible clip bounds of the page's Graphics.
                    // Convert.ToInt32 rounds a float to the nearest integer, with halves going to
                    // the even one: 826.5 becomes 826. A width or height of zero makes the Bitmap
                    // constructor throw, and ErrorHandler shows it.
                    var pageBitmap = new Bitmap(Convert.ToInt32(e.Graphics.VisibleClipBounds.Width), Convert.ToInt32(e.Graphics.VisibleClipBounds.Height));

                    // The page just printed is drawn again into the picture of the page.
                    using (Graphics pageGraphics = Graphics.FromImage(pageBitmap))
                        ultraSchedulePrintDocument.DrawPrintedPage(pageGraphics);

                    m_pdfBand.AddQuickImage(new Infragistics.Documents.Graphics.Image(pageBitmap));
                    // Each page picture fills a page of the band by itself; a page of its own
                    // after it would be left blank in the PDF.
                    // m_pdfSection.AddPage();

                    pageBitmap.Dispose();
                    // The report lays its pages out once and keeps them: it is laid out again
                    // so that the file holds the page just added.
                    m_pdfReport.Reset();
                    // m_pdfReport, m_pdfBand and m_pdfFilename must be set up before a print with
                    // m_saveAsPDF true starts. Each publish writes over the same file.
                    m_pdfReport.Publish(m_pdfFilename, Infragistics.Documents.Report.FileFormat.PDF);
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        #endregion

        /// <summary>
        /// Sets the grid draw filter's ColorFirstColumnOnly flag from the box, then rebuilds.
        /// </summary>
        private void ultraCheckEditorColorFirstColumn_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Assigned before UpdatePrintDocument so the rebuilt document draws with the new
                // flag.
                GridPrintDrawFilter.ColorFirstColumnOnly = this.ultraCheckEditorColorFirstColumn.Checked;
                UpdatePrintDocument();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Saves the daily show times choice, then rebuilds. This handler has no try block, so an
        /// exception here goes to the caller of the event.
        /// </summary>
        private void ultraCheckEditorDailyShowTimes_CheckedChanged(object sender, EventArgs e)
        {
            ProgramSettings.PrintDayTimes = ultraCheckEditorDailyShowTimes.Checked;
            UpdatePrintDocument();
        }

        /// <summary>
        /// Saves the daily show descriptions choice, then rebuilds. Like the handler above, it has
        /// no try block.
        /// </summary>
        private void ultraCheckEditorDailyShowDescriptions_CheckedChanged(object sender, EventArgs e)
        {
            ProgramSettings.PrintDayDescriptions = ultraCheckEditorDailyShowDescriptions.Checked;
            UpdatePrintDocument();
        }

        /// <summary>
        /// Saves the weekly show times choice. The box is shown only for the "Style 1" weekly
        /// layout.
        /// </summary>
        private void ultraCheckEditorWeeklyShowTimes_CheckedChanged(object sender, EventArgs e)
        {
            ProgramSettings.PrintWeekTimes = ultraCheckEditorWeeklyShowTimes.Checked;
            UpdatePrintDocument();
        }

        /// <summary>
        /// Saves the weekly show descriptions choice. This box is also shown only for "Style 1".
        /// </summary>
        private void ultraCheckEditorWeeklyShowDescriptions_CheckedChanged(object sender, EventArgs e)
        {
            ProgramSettings.PrintWeekDescriptions = ultraCheckEditorWeeklyShowDescriptions.Checked;
            UpdatePrintDocument();
        }

        /// <summary>
        /// Moves the font size controls so they sit below whichever control is visible above them.
        /// The check box goes 23 pixels lower and the combo 20 pixels lower, so their text lines
        /// up.
        /// </summary>
        private void ultraCheckEditorExcludeNonWorkingDays_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.ultraCheckEditorExcludeNonWorkingDays.Visible)
                {
                    // Example: the exclude box at Top 50 puts the font size check box at 73 and
                    // the combo at 70.
                    ultraCheckEditorFontSize.Top = ultraCheckEditorExcludeNonWorkingDays.Top + 23;
                    ultraComboEditorFontSize.Top = ultraCheckEditorExcludeNonWorkingDays.Top + 20;
                }
                else
                {
                    // With the exclude box hidden, the font size controls move up under the date
                    // header box, using the same offsets.
                    ultraCheckEditorFontSize.Top = ultraCheckEditorIncludeDateHeader.Top + 23;
                    ultraComboEditorFontSize.Top = ultraCheckEditorIncludeDateHeader.Top + 20;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Only rebuilds the document, which reads the two-pages option when it is made.
        /// </summary>
        private void ultraCheckEditorWeek2Pages_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Only rebuilds the document, which reads the shade dates option when it is made.
        /// </summary>
        private void ultraCheckEditorShadeDates_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdatePrintDocument();
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unhooks the form's handlers first. Many of them rebuild the print document or write
            // settings, and unhooking them keeps that from happening while the controls are torn
            // down.
            try
            {
                // Each -= removes one subscription. Removing a handler that is not attached does
                // nothing, and any exception from this block is swallowed so that disposal goes
                // on.
                ultraComboEditorShowRange.ValueChanged -= ultraComboEditorShowRange_ValueChanged;
                ultraComboEditorShowRangeTasks.ValueChanged -= ultraComboEditorShowRangeTasks_ValueChanged;
                ultraCalendarComboEndDate.ValueChanged -= ultraCalendarComboEndDate_ValueChanged;
                ultraCalendarComboStartDate.ValueChanged -= ultraCalendarComboStartDate_ValueChanged;
                ultraComboEditorListContent.ValueChanged -= ultraComboEditorListContent_ValueChanged;
                ultraComboEditorPrintStyle.ValueChanged -= ultraComboEditorPrintStyle_ValueChanged;
                ultraButtonHelp.Click -= ultraButtonHelp_Click;
                ultraButtonClose.Click -= ultraButtonClose_Click;
                ultraButtonPrint.Click -= ultraButtonPrint_Click;
                ultraComboEditorDailyEndTime.ValueChanged -= ultraComboEditorDailyEndTime_ValueChanged;
                ultraComboEditorDailyStartTime.ValueChanged -= ultraComboEditorDailyStartTime_ValueChanged;
                ultraCheckEditorIncludeDateHeader.CheckedChanged -= ultraCheckEditorIncludeDateHeader_CheckedChanged;
                ultraComboEditorDetailsBreak.ValueChanged -= ultraComboEditorDetailsBreak_ValueChanged;
                ultraCheckEditorDetailsBreak.CheckedChanged -= ultraCheckEditorDetailsBreak_CheckedChanged;
                ultraCheckEditorExcludeNonWorkingDays.CheckedChanged -= ultraCheckEditorExcludeNonWorkingDays_CheckedChanged;
                ultraCheckEditorMemoBreak.CheckedChanged -= ultraCheckEditorMemoBreak_CheckedChanged;
                ultraComboEditorMemoBreak.ValueChanged -= ultraComboEditorMemoBreak_ValueChanged;
                ultraCheckEditorMonthlyCompressWeekends.CheckedChanged -= ultraCheckEditorMonthlyCompressWeekends_CheckedChanged;
                ultraComboEditorMonthlyLayoutStyle.ValueChanged -= ultraComboEditorMonthlyLayoutStyle_ValueChanged;
                ultraComboEditorWeeklyEndTime.ValueChanged -= ultraComboEditorWeeklyEndTime_ValueChanged;
                ultraComboEditorWeeklyStartTime.ValueChanged -= ultraComboEditorWeeklyStartTime_ValueChanged;
                ultraCheckEditorAutoPreview.CheckedChanged -= ultraCheckEditorAutoPreview_CheckedChanged;
                ultraButtonPageSetup.Click -= ultraButtonPageSetup_Click;
                ultraCheckEditorColor.CheckedChanged -= ultraCheckEditorColor_CheckedChanged;
                ultraComboEditorTriFoldLeft.ValueChanged -= ultraComboEditorTriFoldLeft_ValueChanged;
                ultraComboEditorTriFoldCenter.ValueChanged -= ultraComboEditorTriFoldCenter_ValueChanged;
                ultraComboEditorTriFoldRight.ValueChanged -= ultraComboEditorTriFoldRight_ValueChanged;
                ultraComboEditorWeeklyLayoutStyle.ValueChanged -= ultraComboEditorWeeklyLayoutStyle_ValueChanged;
                ultraCheckEditorDateColors.CheckedChanged -= ultraCheckEditorDateColors_CheckedChanged;
                ultraTextEditorTitle.Leave -= ultraTextEditorTitle_Leave;
                ultraCheckEditorFontSize.CheckedChanged -= ultraCheckEditorMonthFontSize_CheckedChanged;
                ultraComboEditorFontSize.ValueChanged -= ultraComboEditorMonthFontSize_ValueChanged;
                ultraCheckEditorMonthlyWrapText.CheckedChanged -= ultraCheckEditorMonthlyWrapText_CheckedChanged;
                ultraComboEditorMonthlyDetailLevel.ValueChanged -= ultraComboEditorMonthlyDetailLevel_ValueChanged;
                ultraComboEditorWeeklyDetailLevel.ValueChanged -= ultraComboEditorWeeklyDetailLevel_ValueChanged;
                ultraCheckEditorWeeklyWrapText.CheckedChanged -= ultraCheckEditorWeeklyWrapText_CheckedChanged;
                ultraFormattedLinkLabelProWrap.LinkClicked -= ultraFormattedLinkLabelProWrap_LinkClicked;
                ultraPrintPreviewDialog.Printing -= ultraPrintPreviewDialog_Printing;
                ultraPrintPreviewDialog.FormClosing -= ultraPrintPreviewDialog_FormClosing;
                ultraPrintPreviewDialog.HelpRequested -= ultraPrintPreviewDialog_HelpRequested;
                ultraSchedulePrintDocument.PagePrinted -= ultraSchedulePrintDocument_PagePrinted;
                ultraSchedulePrintDocument.PrintPage -= ultraSchedulePrintDocument_PrintPage;
                ultraToolbarsManager.ToolClick -= ultraToolbarsManager_ToolClick;
                ultraCheckEditorDailyShowTimes.CheckedChanged -= ultraCheckEditorDailyShowTimes_CheckedChanged;
                ultraCheckEditorDailyShowDescriptions.CheckedChanged -= ultraCheckEditorDailyShowDescriptions_CheckedChanged;
                ultraCheckEditorWeeklyShowTimes.CheckedChanged -= ultraCheckEditorWeeklyShowTimes_CheckedChanged;
                ultraCheckEditorWeeklyShowDescriptions.CheckedChanged -= ultraCheckEditorWeeklyShowDescriptions_CheckedChanged;
                ultraCheckEditorWeek2Pages.CheckedChanged -= ultraCheckEditorWeek2Pages_CheckedChanged;
                ultraCheckEditorShadeDates.CheckedChanged -= ultraCheckEditorShadeDates_CheckedChanged;
                // The form's own Shown, FormClosing and KeyDown handlers are removed as well.
                this.Shown -= FormPrint_Shown;
                this.FormClosing -= FormPrint_FormClosing;
                this.KeyDown -= FormPrint_KeyDown;
            }
            catch
            {
            }

            // Designer components are disposed only on an explicit Dispose call, not from a
            // finalizer, since they are managed objects.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Called last and in every case, so the base form releases its own resources after the
            // handlers are gone.
            base.Dispose(disposing);
        }
    }
}
