/*
 * Two toolbar handlers send a reminder for the current appointment, one by email and one by text
 * message. Each builds event data from m_appointment, lets controlEventActions write its action
 * settings into that data, and wraps it in SerializableEventData on the appointment's Tag. Only
 * then does it await the sending control's send method.
 */
namespace Pribedex.Applications.Selmezo
{
    using global::Google.Apis.Calendar.v3.Data;
    using global::Google.Apis.Requests;
    using global::Google.Apis.Tasks.v1.Data;
    using Infragistics.Shared;
    using Infragistics.Win.UltraWinToolbars;
    using System;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Pribedex.Applications.Selmezo.Data;

    public partial class FormCalendarProperties : LocalizableForm
    {
        /// <summary>
        /// Because this handler is async void, nothing awaits it, so the try block catches failures
        /// from the awaited send.
        /// </summary>
        private async void eventReminder_PerformAction(object sender, ToolClickEventArgs e)
        {
            try
            {
                EventData data = Utilities.CreateEventData(this.m_appointment);
                this.controlEventActions.WriteActionData(this.m_appointment, data);
                this.m_appointment.Tag = new SerializableEventData(data);
                // sender must be the email reminder control; any other sender throws
                // InvalidCastException, which the catch reports.
                await ((ControlEventActionEmailReminder)sender).SendEmail(this.m_appointment);
            }
            catch (Exception exception)
            {
                ErrorHandler.DisplayError(exception);
            }
        }

      
        async private void eventSMSreminder_PerformAction(object sender, ToolClickEventArgs e)
        {
            try
            {
                EventData data = Utilities.CreateEventData(this.m_appointment);
                this.controlEventActions.WriteActionData(this.m_appointment, data);
                this.m_appointment.Tag = new SerializableEventData(data);
                // The steps match the email handler, but sender must be the text message control.
                await ((ControlEventActionTextMessage)sender).SendTextMessage(this.m_appointment);
            }
            catch (Exception exception)
            {
                ErrorHandler.DisplayError(exception);
            }
        }
    }
}
