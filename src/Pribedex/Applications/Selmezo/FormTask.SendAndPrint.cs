using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabbedMdi;
using Microsoft.Win32;
using R = Pribedex.Applications.Selmezo.Properties.Resources;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormTask : LocalizableForm
    {
        #region event hnalders

        #region OnEmail

        /// <summary>
        /// Handler for the email action; sender must be a ControlEventActionEmailReminder or the
        /// cast throws and the error is shown. Being async void, any failure after the await is
        /// caught here, not by the caller.
        /// </summary>
        private async void OnEmail(Object sender, System.EventArgs e)
        {
            // Always use a new appointment for the sent email
            // to avoid accidently updating the intended task.
            try
            {
                Infragistics.Win.UltraWinSchedule.Appointment appt = new Infragistics.Win.UltraWinSchedule.Appointment(
                    DateTime.Today, DateTime.Today);
              // The scratch appointment takes the task's owner, since reminder delivery and
              // printing may depend on who owns it.
              appt.Owner = this.m_task.Owner;
              // Copies the edited task's current values into the scratch appointment, so unsaved
              // edits in the form are what get sent.
              UpdateTask(appt, true);
              await ((ControlEventActionEmailReminder)sender).SendEmail(appt);
              // Dispose runs only when sending succeeds; if SendEmail throws, the catch path
              // leaves the scratch appointment undisposed.
              appt.Dispose();  appt = null;
            }
            catch (Exception ex)
            {
              ErrorHandler.DisplayError(ex);
            }
        }

        #endregion // OnEmail
        #region OnText

        private async void OnText(Object sender, System.EventArgs e)
        {
            // Always use a new appointment for the sent text message
            // to avoid accidently updating the intended task.
            try
            {
                Infragistics.Win.UltraWinSchedule.Appointment appt = new Infragistics.Win.UltraWinSchedule.Appointment(
                    DateTime.Today, DateTime.Today);
              appt.Owner = this.m_task.Owner;
              UpdateTask(appt, true);
              await ((ControlEventActionTextMessage)sender).SendTextMessage(appt);
              appt.Dispose();  appt = null;
            }
            catch (Exception ex)
            {
              ErrorHandler.DisplayError(ex);
            }
        }

        #endregion // OnText

        #region OnPrintOut
        /// <summary>
        /// Unlike the other handlers this returns a Task, so the caller can await printing; errors
        /// are still shown here, not rethrown.
        /// </summary>
        private async System.Threading.Tasks.Task OnPrintOut(Object sender, System.EventArgs e)
        {
            // Always use a new appointment for the print out to avoid changing
            // the intended task.
            try
            {
                Infragistics.Win.UltraWinSchedule.Appointment appt = new Infragistics.Win.UltraWinSchedule.Appointment(
                    DateTime.Today, DateTime.Today);
              appt.Owner = this.m_task.Owner;
              UpdateTask(appt, true);
              await Utilities.PrintDetailsHTML(appt, false);
              appt.Dispose();  appt = null;
            }
            catch (Exception ex)
            {
              ErrorHandler.DisplayError(ex);
            }

        }
        #endregion // OnPrintOut

        #endregion event hnalders
    } // class FormTask

} // namespace Pribedex.Applications.Selmezo
