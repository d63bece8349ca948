/*
 * Declares a translation record and two display-option enums. A default TranslatedString has
 * IsValid false and null strings, so a value that was never filled in reads as invalid.
 */
using Microsoft.Win32;

using MySql.Data.MySqlClient;

namespace Pribedex.Applications.Selmezo
{
    public struct TranslatedString
    {
        public bool IsValid;

        public string Key;
        public string TranslatedValue;
        public string OriginalValue;
    }

    public enum MonthViewDetailLevel
    {
        AUTO_DEPRECATED,
        LOW,
        MEDIUM,
        HIGH
    };

    public enum OccurrenceNumberFormat
    {
        POUND,
        ENGLISH,
        NUMBER_ONLY,
        NUMBER_LIST
    }
}
