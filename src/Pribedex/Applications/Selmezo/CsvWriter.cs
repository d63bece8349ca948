using System;
using System.Linq;
using System.Data;
using System.IO;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Creates a comma-separated value (Csv) file from a DataTable.
    /// </summary>
    public class CsvWriter
    {
        public static string WriteToString(DataTable table, bool header, bool quoteall)
        {
            string output = "";

            using (StringWriter writer = new StringWriter())
            {
                WriteToStream(writer, table, header, quoteall);
                output = writer.ToString();
            }

            return output;
        }

        /// <summary>
        /// Every record, the header included, ends with a bare '\n'. A table with no columns writes
        /// nothing, not even empty lines.
        /// </summary>
        public static void WriteToStream(TextWriter stream, DataTable table, bool header, bool quoteall)
        {
            //write the column headings if required.
            if (header)
            {
                for (int i = 0; i < table.Columns.Count; i++)
                {                        
                    WriteItem(stream, table.Columns[i].Caption, quoteall);
                    if (i < table.Columns.Count - 1)
                    {
                        stream.Write(',');
                    }
                    else
                    {
                        stream.Write('\n');
                    }
                }
            }

            foreach (DataRow row in table.Rows)
            {
                for(int i = 0; i < table.Columns.Count;i++)
                {
                    WriteItem(stream, row[i], quoteall);
                    if (i < table.Columns.Count - 1)
                    {
                        stream.Write(',');
                    }
                    else
                    {
                        stream.Write('\n');
                    }
                }
            }
        }

        /// <summary>
        /// Write the specified object to the stream - the quoteall parameter forces the item to be quoted
        /// </summary>
        /// <remarks>If the item obj contains a quote string, separator or terminatr, the value is written enclosed by the quote character.  Any instances of the quote character in obj are doubled</remarks>
        private static void WriteItem(TextWriter stream, object item, bool quoteall)
        {
            // A null item leaves the field empty. DBNull is not null, but its text is empty, which
            // gives the same result.
            if (item == null)
            {
                return;
            }
            
            string s = item.ToString();
            // Inner quotes are doubled: 5" disk becomes "5"" disk". Leading or trailing spaces
            // alone do not cause quoting.
            if (quoteall || s.IndexOfAny("\",\n\r".ToCharArray()) > -1)
            {
                stream.Write("\"" + s.Replace("\"", "\"\"") + "\"");
            }
            else
            {
                stream.Write(s);
            }
        }
    }
}
