using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Values the program keeps with an appointment while it runs (not saved), by key; see
    /// <see cref="UserDataDictionaryKeys"/>.
    /// </summary>
    public static class AppointmentUserData
    {
        private static readonly ConditionalWeakTable<Appointment, Dictionary<string, object>> s_data =
            new ConditionalWeakTable<Appointment, Dictionary<string, object>>();

        /// <summary>Keeps a value with the appointment under a key.</summary>
        public static void SetUserData(this Appointment appointment, string key, object value)
        {
            s_data.GetOrCreateValue(appointment)[key] = value;
        }

        /// <summary>Gets the value kept with the appointment under a key, or null.</summary>
        public static object GetUserData(this Appointment appointment, string key)
        {
            Dictionary<string, object> values;
            object value;
            return s_data.TryGetValue(appointment, out values) && values.TryGetValue(key, out value) ? value : null;
        }
    }

    /// <summary>
    /// The keys of the values kept with an appointment (<see cref="AppointmentUserData"/>).
    /// </summary>
    public static class UserDataDictionaryKeys
    {
        /// <summary>The name of the second calendar the event is also shown in.</summary>
        public const string SECONDARY_CALENDAR = "SecondaryCalendar";
    }
}
