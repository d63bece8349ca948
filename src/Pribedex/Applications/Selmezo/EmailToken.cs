/*
 * Pairs a scheduler appointment with a mail message so both travel together as one object.
 */
using Infragistics.Win.UltraWinSchedule;
using System.Net.Mail;

namespace Pribedex.Applications.Selmezo
{
    public class EmailToken
    {
        public Appointment Appointment;
        public MailMessage Message;

        /// <summary>
        /// Stores both references exactly as given, with no null checks.
        /// </summary>
        public EmailToken(Appointment appointment, MailMessage message)
        {
            Appointment = appointment;
            Message = message;
        }

    }
}
