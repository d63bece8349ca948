using System.Text;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A shared calendar's settings as the event editor reads them: the calendar settings text
    /// (the form <see cref="ExtendedCalendarData.ReadData"/> reads) as bytes. Made from the
    /// calendar's sharing settings kept by the shared database.
    /// </summary>
    public class SharingSettingsData
    {
        /// <summary>Gets or sets the settings text as UTF-8 bytes (empty for a calendar that isn't shared).</summary>
        public byte[] Data { get; set; } = new byte[0];

        /// <summary>
        /// Makes the editor's view of a shared calendar's settings: a calendar that has sharing
        /// settings gets the settings text of a calendar with default settings.
        /// </summary>
        public static implicit operator SharingSettingsData(SharedCalendarSettings settings)
        {
            SharingSettingsData data = new SharingSettingsData();
            if (settings != null)
                data.Data = Encoding.UTF8.GetBytes(new ExtendedCalendarData().WriteData());
            return data;
        }
    }
}
