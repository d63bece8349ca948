/*
 * Drives the print window through the main window's menu and the window's private fields, which
 * are reached by reflection. Results are checked by rendering the schedule document into page
 * bitmaps and counting dark or changed pixels. ClickAndDrive invokes the print command and uses a
 * timer to catch the print window once it is visible. Each test saves and restores the static
 * ErrorHandler.Silent and Utilities.MainForm, and removes the events it adds. The PDF test reads
 * the written file with regular expressions and inflates the first page's image stream.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Printing as the user reaches it: the File menu's print commands open the print window,
    /// its preview draws a page a month with the events of the range (a page a day with its time
    /// slots, or a page a week, in the daily and weekly styles), and Save as PDF writes the
    /// previewed pages to a PDF file.
    /// </summary>
    public partial class PrintTests
    {
        /// <summary>
        /// Reads a private instance field by name from the object's runtime type. Private fields
        /// declared on a base type are not found this way. The assert fails the test when the name
        /// is missing, and the cast throws when the field holds another type.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            FieldInfo info = owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.NotNull(info);
            return (T)info.GetValue(owner);
        }

        /// <summary>Clicks a command of the main window's menu and runs <paramref name="whileOpen"/> on the print window it opens, then closes it.</summary>
        private static void ClickAndDrive(FormMain main, string key, Action<FormPrint> whileOpen)
        {
            // failure carries an exception out of the tick handler so it can be rethrown on the
            // test's own path. driven records that whileOpen ran to its end.
            Exception failure = null;
            bool driven = false;
            int ticks = 0;
            // A Windows Forms timer ticks through the thread's message loop, so the ticks can only
            // run while the invoked command below is pumping messages. Once that call returns, the
            // using block disposes the timer.
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    // At 100 ms a tick, the limit of 150 ticks gives the print window about 15
                    // seconds to appear.
                    ticks++;
                    foreach (Form open in Application.OpenForms)
                    {
                        FormPrint print = open as FormPrint;
                        // Skips other open forms and a print window that is not yet visible, so
                        // whileOpen always gets a shown window.
                        if (print == null || !print.Visible)
                            continue;
                        // Stopped before whileOpen runs, because whileOpen pumps messages through
                        // DoEvents and would otherwise let another tick run inside this one.
                        timer.Stop();
                        try
                        {
                            whileOpen(print);
                            driven = true;
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                        }
                        // Closed even after a failure, so the print window never outlives the
                        // test.
                        print.Close();
                        // Returns at once rather than going on through Application.OpenForms,
                        // whose contents Close can change.
                        return;
                    }
                    if (ticks > 150)
                    {
                        // Nothing opened: stop waiting (the test then fails below).
                        timer.Stop();
                    }
                };
                timer.Start();
                // The command handler is private, so it is looked up and invoked by reflection
                // with the tool key as its only argument. An exception thrown inside it arrives
                // wrapped in a TargetInvocationException.
                MethodInfo click = typeof(FormMain).GetMethod("ProcessPrintToolClick", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.NotNull(click);
                click.Invoke(main, new object[] { key });
            }
            // A failure inside whileOpen is rethrown as the inner exception, which keeps its
            // assert message. Otherwise driven being false means no visible print window was found
            // before the tick limit.
            if (failure != null)
                throw new Exception("Driving the print window failed", failure);
            Assert.True(driven, "The print window did not open");
        }

        /// <summary>Prints the document into pictures of its pages, as the preview draws them.</summary>
        private static Bitmap[] RenderPages(PrintDocument document)
        {
            // RenderPages is a non-public member of the library's UltraPrintDocument, so the
            // document must be of that type or derived from it, or Invoke throws. The member
            // returns one Image per page, and each is cast to Bitmap so its pixels can be read.
            MethodInfo render = typeof(UltraPrintDocument).GetMethod("RenderPages", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.NotNull(render);
            System.Collections.Generic.List<Image> pages = (System.Collections.Generic.List<Image>)render.Invoke(document, null);
            return pages.ConvertAll(page => (Bitmap)page).ToArray();
        }

        /// <summary>The pages the preview control shows, once it has drawn itself.</summary>
        private static int ShownPageCount(UltraPrintPreviewDialog preview)
        {
            // Refresh and DoEvents let the preview control paint and build its page list before
            // the private pages field is read. A result of -1 means the list was never built, and
            // no page-count assert accepts it.
            preview.PrintPreviewControl.Refresh();
            Application.DoEvents();
            System.Collections.Generic.List<Image> pages = Field<System.Collections.Generic.List<Image>>(preview.PrintPreviewControl, "pages");
            return pages == null ? -1 : pages.Count;
        }

        /// <summary>
        /// Samples every second pixel in both directions, so the count is about a quarter of the
        /// true number. A pixel counts when it is not fully transparent and R+G+B is under 300. For
        /// example, grey 90,90,90 sums to 270 and counts, while 120,120,120 sums to 360 and does
        /// not.
        /// </summary>
        private static int DarkPixels(Bitmap bitmap)
        {
            int count = 0;
            for (int y = 0; y < bitmap.Height; y += 2)
                for (int x = 0; x < bitmap.Width; x += 2)
                {
                    Color c = bitmap.GetPixel(x, y);
                    if (c.A > 0 && c.R + c.G + c.B < 300)
                        count++;
                }
            return count;
        }

        /// <summary>
        /// Sets both calendar combos of the print window directly, end first, as a user's picks
        /// would.
        /// </summary>
        private static void SetRange(FormPrint print, DateTime start, DateTime end)
        {
            Field<UltraCalendarCombo>(print, "ultraCalendarComboEndDate").Value = end;
            Field<UltraCalendarCombo>(print, "ultraCalendarComboStartDate").Value = start;
        }

        /// <summary>
        /// Checks only that the File popup menu holds the three tool keys that the other tests pass
        /// to the print command handler.
        /// </summary>
        [Fact]
        public void FileMenu_HoldsThePrintCommands()
        {
            using (FormMain main = new FormMain())
            {
                UltraToolbarsManager manager = Field<UltraToolbarsManager>(main, "ultraToolbarsManager");
                PopupMenuTool file = (PopupMenuTool)manager.Tools["File"];
                foreach (string key in new[] { "Print", "Print Preview", "Save as PDF" })
                {
                    Assert.True(file.Tools.Exists(key), key);
                }
            }
        }

        [Fact]
        public void PrintPreview_DrawsAPageAMonthOfTheRangeWithItsEvents()
        {
            // ErrorHandler.Silent and Utilities.MainForm are static and shared with other tests,
            // so their previous values are kept here and restored in the finally block.
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previousMain = Utilities.MainForm;
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                // The unique name keeps this calendar apart from calendars already stored. The
                // event is tied to the calendar here, but it is added to the appointments only
                // inside the print window, after the page count and the empty rendering.
                Owner calendar = main.CreateNewCalendar("Print " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                Appointment dentist = new Appointment(new DateTime(2031, 6, 10, 9, 0, 0), new DateTime(2031, 6, 10, 10, 0, 0), "Dentist");
                dentist.Owner = calendar;
                int pageCount = 0;
                bool previewShown = false;
                int[] withEvent = null, withoutEvent = null;
                try
                {
                    ClickAndDrive(main, "Print Preview", delegate (FormPrint print)
                    {
                        UltraPrintPreviewDialog preview = Field<UltraPrintPreviewDialog>(print, "ultraPrintPreviewDialog");
                        previewShown = preview.Visible && preview.Document == print.SchedulePrintDocument;
                        SetRange(print, new DateTime(2031, 5, 3), new DateTime(2031, 6, 20));

                        // The page count is read before the event is added, so it reflects the
                        // range alone. The two renderings that follow differ only by the added
                        // event.
                        pageCount = ShownPageCount(preview);
                        withoutEvent = Array.ConvertAll(RenderPages(print.SchedulePrintDocument), DarkPixels);
                        main.CalendarInfo.Appointments.Add(dentist);
                        withEvent = Array.ConvertAll(RenderPages(print.SchedulePrintDocument), DarkPixels);
                    });
                }
                finally
                {
                    // Removed only when present, because a failure before the Add inside whileOpen
                    // leaves the event out of the collection.
                    if (main.CalendarInfo.Appointments.Contains(dentist))
                        main.CalendarInfo.Appointments.Remove(dentist);
                    Utilities.MainForm = previousMain;
                    ErrorHandler.Silent = wasSilent;
                }

                Assert.True(previewShown);
                // 3 May to 20 June: a page for May and one for June.
                Assert.Equal(2, pageCount);
                // The first page must have content of its own; otherwise equal counts with and
                // without the event would prove nothing.
                Assert.True(withoutEvent[0] > 0);
                // The event on 10 June is drawn on the June page only.
                Assert.Equal(withoutEvent[0], withEvent[0]);
                // The second page must gain dark pixels once the event is added.
                Assert.True(withEvent[1] > withoutEvent[1]);
            }
        }

        [Fact]
        public void Print_OpensThePrintWindowWithoutThePreview()
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previousMain = Utilities.MainForm;
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                bool previewShown = true;
                string style = null;
                try
                {
                    ClickAndDrive(main, "Print", delegate (FormPrint print)
                    {
                        // The Print command opens the window without its preview dialog, and the
                        // document starts in the Monthly style, compared by the enum value's name.
                        previewShown = Field<UltraPrintPreviewDialog>(print, "ultraPrintPreviewDialog").Visible;
                        style = print.SchedulePrintDocument.PrintStyle.ToString();
                    });
                }
                finally
                {
                    Utilities.MainForm = previousMain;
                    ErrorHandler.Silent = wasSilent;
                }
                Assert.False(previewShown);
                Assert.Equal("Monthly", style);
            }
        }

        [Fact]
        public void SaveAsPdf_WritesAPictureOfEachPreviewedPage()
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previousMain = Utilities.MainForm;
            // The path is unique in the temp folder, and the finally block deletes the file
            // whether the test passes or fails.
            string pdf = Path.Combine(Path.GetTempPath(), "selmezo-print-" + Guid.NewGuid().ToString("N") + ".pdf");
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                Owner calendar = main.CreateNewCalendar("Pdf " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                Appointment meeting = new Appointment(new DateTime(2031, 6, 10, 9, 0, 0), new DateTime(2031, 6, 10, 10, 0, 0), "Meeting");
                meeting.Owner = calendar;
                main.CalendarInfo.Appointments.Add(meeting);
                byte[] content = null;
                try
                {
                    // Built with true and the target path, the window shows its preview and writes
                    // the file by itself. The loop below waits for that file.
                    using (FormPrint print = new FormPrint(main, true, pdf))
                    {
                        // The range is set before Show, so the first preview already covers three
                        // months.
                        SetRange(print, new DateTime(2031, 6, 1), new DateTime(2031, 8, 31));
                        print.Show();
                        UltraPrintPreviewDialog preview = Field<UltraPrintPreviewDialog>(print, "ultraPrintPreviewDialog");
                        DateTime until = DateTime.Now.AddSeconds(20);
                        // Pumps messages for up to 20 seconds, in 20 ms steps, until the file
                        // exists.
                        while (DateTime.Now < until && !File.Exists(pdf))
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(20);
                        }
                        Assert.True(preview.Visible);
                        print.Close();
                    }
                    Assert.True(File.Exists(pdf), "No PDF written");
                    content = File.ReadAllBytes(pdf);
                }
                finally
                {
                    main.CalendarInfo.Appointments.Remove(meeting);
                    Utilities.MainForm = previousMain;
                    ErrorHandler.Silent = wasSilent;
                    if (File.Exists(pdf))
                        File.Delete(pdf);
                }

                // ISO-8859-1 maps each byte to exactly one character. Character offsets found by
                // the regular expressions are therefore also byte offsets into content, which the
                // copy below relies on.
                string text = Encoding.GetEncoding("iso-8859-1").GetString(content);
                Assert.StartsWith("%PDF", text);
                // June to August 2031 are three pages: a PDF page with a picture of each, the
                // first (June) with the calendar drawn on it.
                MatchCollection images = Regex.Matches(text, @"/Subtype /Image /Width (\d+) /Height (\d+)[^>]*>>\s*stream\r?\n");
                Assert.Equal(3, images.Count);
                // The page tree must list three pages, one for each month of the range.
                Assert.Matches(@"/Type /Pages /Kids \[[^\]]*\] /Count 3\b", text);
                Match image = images[0];
                int start = image.Index + image.Length;
                int end = text.IndexOf("endstream", start, StringComparison.Ordinal);
                // FlateDecode data starts with a two-byte zlib header that DeflateStream does not
                // accept, so the copy skips it. The copy runs up to where endstream begins, so any
                // bytes after the deflate blocks stay in the buffer.
                byte[] compressed = new byte[end - start - 2];
                Array.Copy(content, start + 2, compressed, 0, compressed.Length);
                int dark = 0;
                // The inflated data is read as three-byte RGB pixels, using the same R+G+B under
                // 300 rule as DarkPixels but over every pixel. A trailing partial pixel ends the
                // loop.
                using (DeflateStream inflate = new DeflateStream(new MemoryStream(compressed), CompressionMode.Decompress))
                {
                    byte[] rgb = new byte[3];
                    while (ReadFully(inflate, rgb))
                    {
                        if (rgb[0] + rgb[1] + rgb[2] < 300)
                            dark++;
                    }
                }
                // More than 1000 dark pixels separates a page with the calendar drawn on it from a
                // blank white picture.
                Assert.True(dark > 1000, "The page picture is blank (" + dark + " dark pixels)");
            }
        }

        /// <summary>Where two pictures of a page differ: the count of differing pixels and their mean position.</summary>
        private static PointF DiffCentre(Bitmap before, Bitmap after, out int count)
        {
            // Compares every second pixel in both directions, as DarkPixels does, and averages the
            // positions of the pixels that differ. The after bitmap must be at least as large as
            // before, or GetPixel throws. For example, differences at (10,20) and (30,40) give
            // (20,30) with a count of 2. No differences give PointF.Empty with a count of 0.
            count = 0;
            double x = 0, y = 0;
            for (int py = 0; py < before.Height; py += 2)
                for (int px = 0; px < before.Width; px += 2)
                    if (before.GetPixel(px, py) != after.GetPixel(px, py))
                    {
                        count++;
                        x += px;
                        y += py;
                    }
            return count == 0 ? PointF.Empty : new PointF((float)(x / count), (float)(y / count));
        }

        /// <summary>
        /// Opens the print window, picks the print style in its combo as the user does and sets
        /// the range, then runs <paramref name="whileOpen"/> on its schedule document.
        /// </summary>
        private static void WithPrintStyle(FormPrint.PrintStyleType style, DateTime start, DateTime end, Action<FormMain, Owner, UltraSchedulePrintDocument> whileOpen)
        {
            // The window is built with false and an empty path. The style is set through the
            // combo's Value, as a user's choice would be, and the range is set after it. whileOpen
            // runs while the window is still shown. The caller gets the calendar so it can add
            // events, and it must remove them itself.
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previousMain = Utilities.MainForm;
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                Owner calendar = main.CreateNewCalendar("Styles " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    using (FormPrint print = new FormPrint(main, false, string.Empty))
                    {
                        print.Show();
                        Field<UltraComboEditor>(print, "ultraComboEditorPrintStyle").Value = style;
                        SetRange(print, start, end);
                        whileOpen(main, calendar, print.SchedulePrintDocument);
                        print.Close();
                    }
                }
                finally
                {
                    Utilities.MainForm = previousMain;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        [Fact]
        public void DailyStyle_PrintsADayAPageWithEachEventAtItsTimeSlot()
        {
            int pages = 0, morningCount = 0, afternoonCount = 0;
            PointF morning = PointF.Empty, afternoon = PointF.Empty;
            int pageHeight = 0;
            WithPrintStyle(FormPrint.PrintStyleType.DAILY, new DateTime(2031, 6, 10), new DateTime(2031, 6, 12), delegate (FormMain main, Owner calendar, UltraSchedulePrintDocument document)
            {
                // The empty rendering is the baseline. Each event is added, rendered and removed
                // before the next one, so each diff against the first page shows one event alone.
                Bitmap[] empty = RenderPages(document);
                pages = empty.Length;
                pageHeight = empty[0].Height;
                // Each hour becomes a one-hour event on the range's first day, so it lands on the
                // first page.
                foreach (int hour in new[] { 9, 16 })
                {
                    Appointment appointment = new Appointment(new DateTime(2031, 6, 10, hour, 0, 0), new DateTime(2031, 6, 10, hour + 1, 0, 0), "Dentist");
                    appointment.Owner = calendar;
                    main.CalendarInfo.Appointments.Add(appointment);
                    try
                    {
                        Bitmap first = RenderPages(document)[0];
                        if (hour == 9)
                            morning = DiffCentre(empty[0], first, out morningCount);
                        else
                            afternoon = DiffCentre(empty[0], first, out afternoonCount);
                    }
                    finally
                    {
                        main.CalendarInfo.Appointments.Remove(appointment);
                    }
                }
            });
            // 10 to 12 June: a page a day.
            Assert.Equal(3, pages);
            Assert.True(morningCount > 0 && afternoonCount > 0);
            // The day's hours (8:00 to 18:00 by default) run down the page: the event at 9:00 is
            // drawn in the upper part, the same event at 16:00 in the lower part.
            Assert.True(morning.Y < pageHeight / 2, "9:00 drawn at " + morning.Y);
            Assert.True(afternoon.Y > pageHeight / 2, "16:00 drawn at " + afternoon.Y);
        }

        [Fact]
        public void WeeklyStyle_PrintsAWeekAPageWithEachDayInItsOwnRow()
        {
            int pages = 0, onFirst = 0, onSecond = 0;
            PointF saturday = PointF.Empty;
            int pageHeight = 0;
            // Saturday 14 to Monday 16 June 2031 reaches into two weeks.
            WithPrintStyle(FormPrint.PrintStyleType.WEEKLY, new DateTime(2031, 6, 14), new DateTime(2031, 6, 16), delegate (FormMain main, Owner calendar, UltraSchedulePrintDocument document)
            {
                Bitmap[] empty = RenderPages(document);
                pages = empty.Length;
                pageHeight = empty[0].Height;
                Appointment cinema = new Appointment(new DateTime(2031, 6, 14, 9, 0, 0), new DateTime(2031, 6, 14, 10, 0, 0), "Cinema");
                cinema.Owner = calendar;
                main.CalendarInfo.Appointments.Add(cinema);
                try
                {
                    Bitmap[] drawn = RenderPages(document);
                    saturday = DiffCentre(empty[0], drawn[0], out onFirst);
                    // This diff is taken only for its count. Zero shows the event is not repeated
                    // on the next week's page.
                    DiffCentre(empty[1], drawn[1], out onSecond);
                }
                finally
                {
                    main.CalendarInfo.Appointments.Remove(cinema);
                }
            });
            Assert.Equal(2, pages);
            // Saturday is the sixth or seventh of the week's seven rows, in the lower part of the
            // first page; the second week does not show it.
            Assert.True(onFirst > 0);
            Assert.Equal(0, onSecond);
            // Requires the centre of change to lie in the lowest 40 percent of the page, e.g.
            // beyond 660 on an 1100-pixel page.
            Assert.True(saturday.Y > pageHeight * 0.6, "Saturday's event drawn at " + saturday.Y);
        }

        private static bool ReadFully(Stream stream, byte[] buffer)
        {
            // Stream.Read may return fewer bytes than asked for, so this loops until the buffer is
            // full. It returns false when the stream ends first, even part-way through the buffer,
            // and the caller drops those partial bytes.
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n <= 0)
                    return false;
                read += n;
            }
            return true;
        }
    }
}
