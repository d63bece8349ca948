/*
 * Exports one owner's appointments to an iCalendar file, and imports CSV or tab-separated text
 * files by turning them into a DataTable that ImportFromTable processes. The export collects
 * matching appointments and converts them through ExportAppointments. It then adds calendar-level
 * properties and writes the file as UTF-8 without a byte order mark on a background task. Sorting
 * is suspended for the whole export and resumed in a finally block. The importers return an empty
 * string when the file does not exist, and they record errors through ErrorHandler.StackError
 * before rethrowing them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DDay.Collections;
using DDay.iCal;
using DDay.iCal.Serialization.iCalendar;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Microsoft.Runtime.CompilerServices;
using NodaTime;
using PublicDomain;
using Application = System.Windows.Forms.Application;
using ListView = Infragistics.Win.UltraWinListView.UltraListView;
using ListViewItem = Infragistics.Win.UltraWinListView.UltraListViewItem;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using Thread = System.Threading.Thread;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Summary description for CalendarImportExport.
    /// </summary>
    public partial class CalendarImportExport
    {
        /// <summary>
        /// The returned text is the result from ExportAppointments, or the error label plus the
        /// message when the export fails with an IOException or with suppressErrors set. For other
        /// errors without suppressErrors a dialog is shown, and the method returns whatever result
        /// had been built before the failure, which is empty if ExportAppointments never finished.
        /// </summary>
        public static async Task<string> ExportAsIcalAsync(UltraCalendarInfo info, Owner calendar, string filename, bool includeActions, bool includeAppearance, int excludeOldEvents, bool suppressErrors)
        {
            string returnValue;
            Cursor.Current = Cursors.WaitCursor;
            string resultsString = "";
            iCalendar iCal = new iCalendar();
            {
                try
                {
                    // Paired with ResumeSort in the finally block, so sorting resumes even when
                    // the export throws.
                    Utilities.SuspendSort();
                    List<Appointment> evts = new List<Appointment>();
                    // Only appointments whose Owner compares equal to the given calendar with ==
                    // are exported.
                    foreach (Appointment ev in info.Appointments)
                    {
                        if (ev.Owner == calendar)
                        {
                            evts.Add(ev);
                        }
                    }
                    resultsString = ExportAppointments(evts.ToArray(), iCal, includeActions, includeAppearance, excludeOldEvents);
                    // Serialization and file writing run on a background task. Awaiting it means
                    // the cursor reset and the disposal of iCal happen only after the file is
                    // written or the task fails.
                    await TaskEx.Run(() =>
                    {
                        iCal.ProductID = "-//PribeDex//SelmeZo//EN";
                        // If the local time zone name cannot be read, the failure is ignored and
                        // the file is written without X-WR-TIMEZONE.
                        try
                        {
                            string tzname = TzTimeZone.CurrentTimeZone.StandardName;
                            iCal.AddProperty("X-WR-TIMEZONE", tzname);
                        }
                        catch
                        {
                        }
                        iCal.AddProperty("X-WR-CALNAME", calendar.Name);
                        if (includeAppearance)
                        {
                            // The owner's header appearance is stored as XML text in a custom
                            // property, and only when includeAppearance is set.
                            iCal.AddProperty("X-VM-CALENDARAPPEARANCE", AppearanceToXML(calendar.HeaderAppearance));
                        }
                        iCalendarSerializer iCalSerializer = new iCalendarSerializer(iCal);
                        // Passing false overwrites any existing file. UTF8Encoding(false) leaves
                        // out the byte order mark, and the serializer writes straight to the
                        // underlying stream with its own encoding of the same kind.
                        using (StreamWriter sw = new StreamWriter(filename, false, new UTF8Encoding(false)))
                        {
                            iCalSerializer.Serialize(iCal, sw.BaseStream, new UTF8Encoding(false));
                            sw.Flush();
                            sw.Close();
                        }
                    });
                }
                catch (Exception e)
                {
                    Cursor.Current = Cursors.Default;
                    // An IOException always goes into the returned text, whatever suppressErrors
                    // says. Other exceptions become returned text only when suppressErrors is
                    // true, and are shown in a dialog otherwise.
                    if ((e is IOException))
                    {
                        resultsString = SR.GetString("ERROR_LABEL_") + e.Message;
                    }
                    else
                    {
                        if (!suppressErrors)
                        {
                            FormMessageBox.Show(string.Format(SR.GetString("AN_ERROR_OCCURRED_WHILE_EXPORTING_TO_X"), filename) + "\n" + e.Message, SR.GetString("ERROR_EXPORTING_CALENDAR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            resultsString = SR.GetString("ERROR_LABEL_") + e.Message;
                        }
                    }
                }
                finally
                {
                    Utilities.ResumeSort();
                }
            }
            iCal.Dispose();
            Cursor.Current = Cursors.Default;
            returnValue = resultsString;
            return returnValue;
        }

        /// <summary>
        /// These maps are static, so their entries are shared by all callers and persist across
        /// calls for the life of the process.
        /// </summary>
        static Dictionary<System.TimeZoneInfo, ITimeZone> m_timeZoneMap = new Dictionary<System.TimeZoneInfo, ITimeZone>();
        static Dictionary<string, string> m_calendarFileHashMap = new Dictionary<string, string>();

        /// <summary>
        /// Holds counts and matching result text for each kind of change an import makes. Counts
        /// start at zero and texts start empty.
        /// </summary>
        private class ImportResult
        {
            public int UpdatedNonRecurringEvents = 0;
            public int UpdatedRecurringEvents = 0;
            public int NewNonRecurringEvents = 0;
            public int NewOrUpdatedRecurringEventVariances = 0;

            public string ResultsUpdatedNonRecurringEvents = "";
            public string ResultsUpdatedRecurringEvents = "";
            public string ResultsNewNonRecurringEvents = "";
            public string ResultsNewOrUpdatedRecurringEventVariances = "";
        }

        /// <summary>
        /// Static like the maps above, so its entries are kept between imports.
        /// </summary>
        private static Dictionary<string, DateTimeZone> m_fromTimeZoneMap = new Dictionary<string, DateTimeZone>();

        // private static Categories m_categories =null; (declared in CalendarImportExport.cs)

        private static Hashtable m_knownColorsHashtable = null;

        ///<summary>
        /// Attempt to import a CSV file 
        ///</summary>
        ///<param name="filename">The file to import from.</param>
        ///<returns>The results of the import, or an empty string if the file failed to import entirely.</returns>
        public static string ImportFromCsv(string filename, Dictionary<string, string> mapping, Owner calendar, bool useDefaults, bool importAppearanceSettings, bool overwriteExisting, int excludeOldEvents)
        {
            // Stays empty when the file does not exist, since no parsing happens then.
            string resultsString = "";

            try
            {
                if (File.Exists(filename))
                {
                    // The table built by ParseCsvFile is disposed by the using block once
                    // ImportFromTable has returned.
                    using (DataTable dataTable = Utilities.ParseCsvFile(filename))
                    {
                        resultsString = ImportFromTable(dataTable, mapping, calendar, useDefaults, importAppearanceSettings, overwriteExisting, excludeOldEvents);
                    }
                }
            }
            catch (Exception e)
            {
                // The error is recorded and then rethrown, so the caller still receives the
                // original exception.
                ErrorHandler.StackError(e);
                throw;
            }
            return resultsString;
        }


        /// <summary>
        /// Attempt to import a TXT file
        /// </summary>
        /// <param name="filename">The file to import from.</param>
        /// <returns>The results of the import, or an empty string if the file failed to import entirely.</returns>
        public static string ImportFromTxt(string filename, Dictionary<string, string> mapping, Owner calendar, bool useDefaults, bool importAppearanceSettings, bool overwriteExisting, int excludeOldEvents)
        {
            string resultsString = "";

            try
            {
                if (File.Exists(filename))
                {
                    TextReader sr = null;
                    DataTable dataTable = new DataTable();
                    try
                    {
                        try
                        {
                            // If opening the file throws an IOException, the file is copied to a
                            // new temporary file name and the copy is read instead.
                            sr = new StreamReader(filename);
                        }
                        catch (IOException)
                        {
                            String tempName = Path.GetTempFileName();
                            File.Copy(filename, tempName, true);
                            sr = new StreamReader(tempName); 
                        }
                        // The first line is the tab-separated header. A cell with an empty name
                        // adds no column. For an empty file ReadLine returns null, Split throws,
                        // and the outer handler records and rethrows the exception.
                        string lineIn = sr.ReadLine();
                        string[] columns = lineIn.Split('\t');
                        foreach (string colName in columns)
                        {
                            if (colName.Length > 0)
                                dataTable.Columns.Add(colName);
                        }
                        lineIn = sr.ReadLine();
                        while (lineIn != null)
                        {
                            try
                            {
                                string[] rowValues = new string[dataTable.Columns.Count];
                                string[] values = lineIn.Split('\t');
                                int col = 0;
                                // Values past the number of header cells are dropped, and a short
                                // row leaves its trailing columns null. Example: header
                                // "Subject\t\tStart" adds two columns, so the row "A\tx\tB" skips
                                // "x" at index 1 and stores ["A", "B"].
                                for (int i = 0; i < values.Length && i < columns.Length; i++)
                                {
                                    string s = values[i];
                                    // rowValues is sized to the added columns, which can be fewer
                                    // than the header cells when some names are empty. Values are
                                    // placed by added-column position, and this check keeps that
                                    // index in range.
                                    if (columns[i].Length > 0 && col < rowValues.Length)
                                        rowValues[col++] = s;
                                }
                                // Each row gets exactly one value slot per added column, in column
                                // order.
                                dataTable.Rows.Add(rowValues);

                                lineIn = sr.ReadLine();
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    finally
                    {
                        // The reader is closed in the finally block, so it is released whether the
                        // parse succeeds or fails.
                        sr.Close();
                        sr.Dispose();
                        dataTable.Dispose();
                    }

                    // The text file goes through the same ImportFromTable step as CSV, using the
                    // mapping and options passed in.
                    resultsString = ImportFromTable(dataTable, mapping, calendar, useDefaults, importAppearanceSettings, overwriteExisting, excludeOldEvents);
                }
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
            }
            return resultsString;
        }

        /// <summary>
        /// Attempt to import a Excel file
        /// </summary>
        public static void ImportFromExcel(string filename, Dictionary<string, string> mapping, int maxCol, Owner calendar, UltraFormattedLinkLabel resultsLabel, bool useDefaults, bool importAppearanceSettings, bool overwriteExisting, int excludeOldEvents)
        {
        }
    }
}
