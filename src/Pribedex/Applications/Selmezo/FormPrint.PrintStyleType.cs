/*
 * Declares the print layouts as an enum nested in the partial FormPrint class, so code outside the
 * class names them as FormPrint.PrintStyleType.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.ServiceProcess;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Collections.Concurrent;
using FileInfo = System.IO.FileInfo;
using Timer = System.Windows.Forms.Timer;
using System.Windows;


using Pribedex.Applications.Selmezo.Data;
using Encoding = System.Text.Encoding;
using ListBox = System.Windows.Forms.ListBox;
using Point = System.Drawing.Point;
using Color = System.Drawing.Color;
using Rectangle = System.Drawing.Rectangle;
using MySql.Data.MySqlClient;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormPrint : LocalizableForm
    {

        public enum PrintStyleType
        {
            /// <summary>
            /// Members take default values from 0, DAILY = 0 through CALENDAR_VIEW = 9, so
            /// reordering or inserting a member shifts the integer value of every later one
            /// wherever it is cast or stored as a number.
            /// </summary>
            DAILY, WEEKLY, MONTHLY, YEARLY, TIMELINE, DETAILS, MEMO, LIST, TRIFOLD, CALENDAR_VIEW
        }
    }
}
