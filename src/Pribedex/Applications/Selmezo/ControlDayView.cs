using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo {
    public class ControlDayView : UltraDayView {
        public event MouseEventHandler MouseWheelMoved = null;

        public ControlDayView() {
        }

        private void ProgramSettings_SidebarColorModeChanged(object sender, EventArgs e) {
            try {
                UIElement.DirtyChildElements(true);
            } catch (Exception ex) {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// With Ctrl held, the wheel goes only to MouseWheelMoved subscribers and the view does not
        /// scroll. Either way, the tooltip is hidden afterwards.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e) {
            try {
                if ((ModifierKeys & Keys.Control) != 0) {
                    // This is ctrl-mouse wheel, so raise the MouseWheelMoved event
                    if (MouseWheelMoved != null)
                        MouseWheelMoved(this, e);
                } else {
                    // This is NOT a ctrl-mouse wheel, so do the default action
                    base.OnMouseWheel(e);
                }
                // Hide the tooltip
                Utilities.MainForm.HideTooltip();
            } catch (Exception ex) {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Before the base handler runs, moves the selection to the clicked time slot, unless the
        /// click falls inside the current selection.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e) {
            try {
                // Get the visible date and timeslot from the point clicked
                DateTime tDate = System.DateTime.Now;
                TimeSlot tTimeSlot = null;
                try {
                    tDate = this.GetVisibleDayFromPoint(e.Location).Date;
                    tTimeSlot = this.GetTimeSlotFromPoint(e.X, e.Y);
                } catch {
                    // A right click on a point with no day or slot is dropped entirely, and
                    // base.OnMouseDown is not called.
                    if (e.Button == System.Windows.Forms.MouseButtons.Right) {
                        // Ignore this invalid click
                        return;
                    }
                }

                if (tTimeSlot != null) {
                    // If this is a valid time slot
                    bool GoAhead = true;
                    // The selection is kept when the clicked day lies within its days and either
                    // it crosses midnight (start time later than end time) or it covers the
                    // clicked slot. Example: with 9:00–11:00 selected, clicking 10:00–10:30 keeps
                    // it, while clicking 13:00–13:30 moves the selection there.
                    if (SelectedTimeSlotRange.StartDateTime.Date <= tDate && SelectedTimeSlotRange.EndDateTime.Date >= tDate) {
                        // If the timeslot is set to cross midnight or for the timeslot that the user clicked to be included in the selected timeslot, then don't adjust anything, just update the timeslots
                        if (SelectedTimeSlotRange.StartDateTime.TimeOfDay > SelectedTimeSlotRange.EndDateTime.TimeOfDay ||
                            (SelectedTimeSlotRange.StartDateTime.TimeOfDay <= tTimeSlot.StartTime.TimeOfDay &&
                            SelectedTimeSlotRange.EndDateTime.TimeOfDay >= tTimeSlot.EndTime.TimeOfDay)) {
                            GoAhead = false;
                        }
                    }
                    if (GoAhead) {
                        TimeSpan tTimeSpanStart = tTimeSlot.StartTime.TimeOfDay;
                        TimeSpan tTimeSpanEnd = tTimeSlot.EndTime.TimeOfDay;

                        // The default assignment of the start and end times for some
                        // strange reason don't have the Minute fields right -- so
                        // use this work-around
                        DateTime tStartTime = new DateTime(tDate.Year, tDate.Month, tDate.Day, tTimeSpanStart.Hours, tTimeSpanStart.Minutes, tTimeSpanStart.Seconds, tTimeSpanStart.Milliseconds);
                        DateTime tEndTime = new DateTime(tDate.Year, tDate.Month, tDate.Day, tTimeSpanEnd.Hours, tTimeSpanEnd.Minutes, tTimeSpanEnd.Seconds, tTimeSpanEnd.Milliseconds);

                        // Set the calendar range start and end times
                        SelectedTimeSlotRange.SetRange(tStartTime, tEndTime);
                    }
                }

                // Finally, call the actual OnMouseDown command
                base.OnMouseDown(e);
            } catch (Exception ex) {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Exceptions thrown while handling a window message are discarded here and never reach the
        /// message loop.
        /// </summary>
        protected override void WndProc(ref Message m) {
            try {
                base.WndProc(ref m);
            } catch (System.Exception) { }
        }
    }
}
