using System;
using System.Threading.Tasks;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Stand-in for the cloud calendar service a calendar file is uploaded to: no such service
    /// can be had here, so every upload is refused with a message saying so.
    /// </summary>
    public static class ICalEditor
    {
        /// <summary>
        /// Uploads a calendar file to the service. Always refused: no cloud service is set up.
        /// </summary>
        /// <param name="conflicts">Receives the number of conflicting events (none).</param>
        /// <param name="errorMessage">Receives why the upload failed.</param>
        /// <param name="filename">The calendar file.</param>
        /// <param name="calendar">The calendar the file holds.</param>
        /// <param name="id">The account or calendar id at the service.</param>
        /// <param name="suppressErrors">True when the caller shows no error.</param>
        /// <returns>False.</returns>
        public static Task<bool> UploadCalendar(out uint conflicts, out string errorMessage, string filename, Owner calendar, string id, bool suppressErrors)
        {
            conflicts = 0;
            errorMessage = "No cloud calendar service is set up for \"" + (calendar == null ? "" : calendar.Name) + "\".";
            return System.Threading.Tasks.Task.FromResult(false);
        }
    }
}
