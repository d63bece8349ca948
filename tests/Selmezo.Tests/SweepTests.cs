using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Members of the first commit that were left empty while a job goes through them.
    /// </summary>
    public class SweepTests
    {
        [Fact]
        public void CustomFields_ADeletedFieldLeavesItsListAndTheEditorsAreTold()
        {
            CustomFieldManager manager = new CustomFieldManager();
            manager.CustomFields = new CustomFields();
            manager.AddCustomField(DataType.DATA_TASK, new CustomField { UID = "f1", Name = "Cost" });
            manager.AddCustomField(DataType.DATA_TASK, new CustomField { UID = "f2", Name = "Room" });
            // The same field again is an update of its name, not a second field.
            manager.AddCustomField(DataType.DATA_TASK, new CustomField { UID = "f1", Name = "Price" });
            List<string> removed = new List<string>();
            manager.CustomFieldRemoved += (sender, e) => removed.Add(e.CustomField.UID);

            manager.DeleteCustomField(DataType.DATA_TASK, "f1");

            CustomField left = Assert.Single(manager.TaskFields.Fields);
            Assert.Equal("f2", left.UID);
            Assert.Equal(new[] { "f1" }, removed);
            Assert.Null(manager.GetCustomField(DataType.DATA_TASK, "f1"));
        }

        [Fact]
        public void MainWindow_ADeletedItemLeavesTheCalendar()
        {
            using (FormMain form = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = form;
                Owner calendar = form.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                Appointment task = new Appointment(DateTime.Today, DateTime.Today);
                task.Owner = calendar;
                form.CalendarInfo.Appointments.Add(task);
                try
                {
                    int deleted = form.DeleteEvents(new Appointment[] { task }, false, false).Result;

                    Assert.Equal(1, deleted);
                    Assert.DoesNotContain(task, form.CalendarInfo.Appointments.Cast<Appointment>());
                    Assert.True(task.Disposed);
                }
                finally
                {
                    form.CalendarInfo.Owners.Remove(calendar);
                    Utilities.MainForm = previous;
                }
            }
        }
    }
}
