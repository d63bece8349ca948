/*
 * Writes iCalendar data with the DDay.iCal library and reads it back, checking the property
 * values, recurrence rules, exception dates and alarms the calendar import and export rely on.
 * Each test builds or loads a calendar in memory; the first also goes through a temporary file and
 * checks that serializing the loaded calendar again yields the same text. The last test reads text
 * in a shape another program might write, with folded lines, escapes, UTC times, a to-do and a
 * date-time alarm trigger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DDay.iCal;
using DDay.iCal.Serialization.iCalendar;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// iCalendar files written and read through the DDay.iCal names, called the way
    /// CalendarImportExport calls them (ExportAppointments, ExportAsIcalAsync, ImportEvent,
    /// GetICalendarType).
    /// </summary>
    public class ICalendarTests
    {
        private static string TempFile()
        {
            // A fresh GUID in each name keeps repeated or parallel runs from sharing a file; the
            // caller deletes it in finally.
            return Path.Combine(Path.GetTempPath(), "ical-" + Guid.NewGuid().ToString("N") + ".ics");
        }

        [Fact]
        public void RecurringEventIsWrittenAndReadBack()
        {
            DateTime start = new DateTime(2026, 3, 2, 9, 0, 0);
            DateTime removed = start.AddDays(14);
            string path = TempFile();
            string firstText;
            try
            {
                using (iCalendar iCal = new iCalendar())
                {
                    // As ExportAppointments builds one series root.
                    ITimeZone tzMy = iCal.AddLocalTimeZone();
                    Event e = iCal.Create<Event>();
                    e.UID = "series-1";
                    e.Organizer = new Organizer("boss@example.org");
                    Attendee at = new Attendee(new Uri("mailto:ann@example.org"));
                    // The common name holds a comma, which has to be quoted in the written line
                    // and come back whole.
                    at.Parameters.Add("CN", "Ann, Smith");
                    at.Parameters.Add("ROLE", "OPT-PARTICIPANT");
                    e.Attendees.Add(at);
                    // The value holds a semicolon, a comma, quotes and a line break, all of which
                    // must be escaped on write and restored on read.
                    e.AddProperty("X-VM-SELMEZODATA", "<data a=\"1;2,3\">\nline two</data>");
                    DDay.iCal.Alarm alarm = new DDay.iCal.Alarm();
                    // The span is minus (start less start minus 15 minutes), that is minus 15
                    // minutes, an alarm before the start, written as TRIGGER:-PT15M.
                    alarm.Trigger = new DDay.iCal.Trigger(-(start - start.AddMinutes(-15)));
                    e.Alarms.Add(alarm);
                    e.Priority = 5;
                    e.Categories.Add("Work");
                    // A category with a comma inside must stay one category after the round trip.
                    e.Categories.Add("Team, weekly");
                    e.Start = new iCalDateTime(start).SetTimeZone(tzMy);
                    e.End = new iCalDateTime(start.AddHours(1)).SetTimeZone(tzMy);
                    e.Description = "Agenda: plans; budget, staff";
                    e.Location = "Room 4";
                    e.Summary = "Planning";

                    RecurrencePattern rp = new RecurrencePattern();
                    rp.Frequency = FrequencyType.Weekly;
                    rp.Interval = 2;
                    rp.ByDay.Add(new WeekDay(DayOfWeek.Monday));
                    rp.ByDay.Add(new WeekDay(DayOfWeek.Wednesday));
                    // Count is set and Until is not, so the read pattern reports Until as
                    // DateTime.MinValue.
                    rp.Count = 10;
                    e.RecurrenceRules.Add(rp);

                    DDay.iCal.Period p = new DDay.iCal.Period(new iCalDateTime(removed).SetTimeZone(tzMy));
                    // HasTime is set so the exception is written as a date-time in the event's
                    // zone, matching the start time, rather than as a bare date.
                    p.StartTime.HasTime = true;
                    DDay.iCal.PeriodList pl = new DDay.iCal.PeriodList();
                    pl.Add(p);
                    e.ExceptionDates.Add(pl);

                    iCal.ProductID = "-//Test//EN";
                    iCal.AddProperty("X-WR-CALNAME", "Home");
                    iCalendarSerializer ser = new iCalendarSerializer(iCal);
                    firstText = ser.SerializeToString();
                    using (StreamWriter sw = new StreamWriter(path, false, new UTF8Encoding(false)))
                    {
                        // The serializer writes straight to the writer's base stream in UTF-8
                        // without a byte order mark; the writer only creates and closes the file.
                        ser.Serialize(iCal, sw.BaseStream, new UTF8Encoding(false));
                    }
                }

                Assert.Contains("RRULE:FREQ=WEEKLY;INTERVAL=2;COUNT=10;BYDAY=MO,WE", firstText);
                Assert.Contains("BEGIN:VTIMEZONE", firstText);
                Assert.Contains("TRIGGER:-PT15M", firstText);
                // Every written line must fit in 75 bytes, the iCalendar limit for folded lines,
                // counted in UTF-8 bytes rather than characters.
                Assert.All(firstText.Split(new[] { "\r\n" }, StringSplitOptions.None),
                    line => Assert.True(Encoding.UTF8.GetByteCount(line) <= 75, line));

                // As GetICalendarType and ImportEvent read it back.
                IList<DDay.iCal.IICalendar> iCals = DDay.iCal.iCalendar.LoadFromFile(path);
                Assert.Single(iCals);
                IICalendar cal = iCals[0];
                Assert.Equal("Home", cal.Properties["X-WR-CALNAME"].Value.ToString());
                Event evt = cal.Events[0];
                Assert.Equal("series-1", evt.UID);
                Assert.Equal("Planning", evt.Summary);
                Assert.Equal("Agenda: plans; budget, staff", evt.Description);
                Assert.Equal("Room 4", evt.Location);
                // The local zone added on write becomes the start's TZID, so the start comes back
                // as the same local clock time.
                Assert.Equal(TimeZoneInfo.Local.Id, evt.Start.TZID);
                Assert.Equal(start, evt.Start.Value);
                Assert.True(evt.Start.HasTime);
                Assert.False(evt.IsAllDay);
                // Duration is derived from start and end, one hour apart.
                Assert.Equal(TimeSpan.FromHours(1), evt.Duration);
                Assert.Equal(5, evt.Priority);
                Assert.Equal(new[] { "Work", "Team, weekly" }, evt.Categories.ToArray());
                Assert.Equal("<data a=\"1;2,3\">\nline two</data>", evt.Properties["X-VM-SELMEZODATA"].Value.ToString());
                Assert.Null(evt.Properties["X-VM-ROOTID"]);
                Assert.NotEqual(EventStatus.Cancelled, evt.Status);

                Assert.Equal(new Uri("mailto:boss@example.org"), evt.Organizer.Value);
                IAttendee attendee = evt.Attendees[0];
                Assert.Equal("ann@example.org", attendee.Value.UserInfo + "@" + attendee.Value.Host);
                Assert.Equal("Ann, Smith", attendee.CommonName);
                Assert.Equal("OPT-PARTICIPANT", attendee.Parameters.Get("ROLE"));

                IRecurrencePattern pattern = evt.RecurrenceRules[0];
                Assert.Equal(FrequencyType.Weekly, pattern.Frequency);
                Assert.Equal(2, pattern.Interval);
                Assert.Equal(10, pattern.Count);
                // No UNTIL was written, which reads as DateTime.MinValue; an offset of
                // int.MinValue on a day likewise means no ordinal was given.
                Assert.Equal(DateTime.MinValue, pattern.Until);
                Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Wednesday }, pattern.ByDay.Select(d => d.DayOfWeek).ToArray());
                Assert.Equal(int.MinValue, pattern.ByDay[0].Offset);

                IPeriod exception = evt.ExceptionDates[0][0];
                Assert.Equal(removed, exception.StartTime.Value);
                // The exception comes back as local time, and its UTC value equals the removed
                // occurrence converted to UTC.
                Assert.Equal(removed.ToUniversalTime(), exception.StartTime.UTC);

                IAlarm read = evt.Alarms[0];
                Assert.Equal(TimeSpan.FromMinutes(-15), read.Trigger.Duration.Value);

                // Written back, the calendar gives the same text.
                Assert.Equal(firstText, new iCalendarSerializer(cal).SerializeToString(cal));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AllDayEventEndsTheNextDay()
        {
            using (iCalendar iCal = new iCalendar())
            {
                Event e = iCal.Create<Event>();
                DateTime day = new DateTime(2026, 5, 3);
                e.Start = new iCalDateTime(day);
                e.End = new iCalDateTime(day);
                // Setting IsAllDay after the end moves the end to the next day, because an all-day
                // end is exclusive; that is why DTEND below is the day after DTSTART.
                e.IsAllDay = true;
                Assert.Equal(day.AddDays(1), e.End.Value);

                string text = new iCalendarSerializer(iCal).SerializeToString();
                Assert.Contains("DTSTART;VALUE=DATE:20260503", text);
                Assert.Contains("DTEND;VALUE=DATE:20260504", text);

                // Read back, the one-day span between the two dates gives a duration of exactly
                // one day.
                Event back = iCalendar.LoadFromStream(new StringReader(text))[0].Events[0];
                Assert.True(back.IsAllDay);
                Assert.Equal(TimeSpan.FromDays(1), back.Duration);
            }
        }

        [Fact]
        public void FileFromAnotherClientIsRead()
        {
            // The summary is folded: a CRLF followed by a space continues the line and is removed
            // on read, and the escaped comma becomes a plain comma.
            string text =
                "BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//Other//EN\r\n" +
                "BEGIN:VEVENT\r\nUID:abc\r\nDTSTART:20260110T080000Z\r\nDTEND:20260110T090000Z\r\n" +
                "SUMMARY:Long sum\r\n mary\\, folded\r\nSTATUS:CANCELLED\r\n" +
                "RRULE:FREQ=MONTHLY;BYDAY=-1FR;UNTIL=20261231T230000Z\r\n" +
                "EXDATE;VALUE=DATE:20260130,20260227\r\n" +
                "BEGIN:VALARM\r\nACTION:DISPLAY\r\nTRIGGER;VALUE=DATE-TIME:20260110T074500Z\r\nEND:VALARM\r\n" +
                "END:VEVENT\r\n" +
                "BEGIN:VTODO\r\nUID:t1\r\nSUMMARY:Task\r\nEND:VTODO\r\nEND:VCALENDAR\r\n";
            IICalendar cal = iCalendar.LoadFromStream(new StringReader(text))[0];
            Event evt = cal.Events[0];
            Assert.Equal("Long summary, folded", evt.Summary);
            // The Z suffix marks the times as UTC.
            Assert.True(evt.Start.IsUniversalTime);
            Assert.Equal(EventStatus.Cancelled, evt.Status);
            // Only DTEND was given, so no DURATION property exists even though Duration can still
            // be computed.
            Assert.Null(evt.Properties["DURATION"]);

            IRecurrencePattern pattern = evt.RecurrenceRules[0];
            Assert.Equal(FrequencyType.Monthly, pattern.Frequency);
            // BYDAY=-1FR gives an offset of -1, which the cast maps to FrequencyOccurrence.Last:
            // the last Friday of each month.
            Assert.Equal(FrequencyOccurrence.Last, (FrequencyOccurrence)pattern.ByDay[0].Offset);
            Assert.Equal(DayOfWeek.Friday, pattern.ByDay[0].DayOfWeek);
            // UNTIL is given in UTC and comes back converted to local time.
            Assert.Equal(new DateTime(2026, 12, 31, 23, 0, 0, DateTimeKind.Utc).ToLocalTime(), pattern.Until);
            Assert.Equal(2, evt.ExceptionDates[0].Count);
            // Exception dates marked VALUE=DATE carry no time of day.
            Assert.False(evt.ExceptionDates[0][1].StartTime.HasTime);

            // A date-time trigger is turned into a span before the start, as ImportEvent does.
            IAlarm alarm = evt.Alarms[0];
            Assert.Null(alarm.Trigger.Duration);
            // Start at 08:00 UTC less the trigger at 07:45 UTC gives 15 minutes before the start.
            TimeSpan dueSpan = evt.Start.Value - alarm.Trigger.DateTime.Value;
            Assert.Equal(TimeSpan.FromMinutes(15), dueSpan);

            Assert.Single(cal.Todos);
            Assert.Empty(cal.Journals);
        }
    }
}
