using System;
using System.Reflection;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The main window as the rest of the program uses it: its data on creation, its menu and
    /// its processing marker.
    /// </summary>
    public class MainFormTests
    {
        [Fact]
        public void NewMainForm_LoadsTheLocationsAnEarlierOneSaved()
        {
            string name = "Room " + Guid.NewGuid().ToString("N");
            using (FormMain first = new FormMain())
            {
                Assert.True(first.IsInitialized);
                EventLocation location = new EventLocation();
                location.Name = name;
                first.Locations.AddLocation(location);
                first.SaveSettingsAndData();
            }

            using (FormMain second = new FormMain())
            {
                try
                {
                    Assert.NotNull(second.Locations.GetLocation(name));
                }
                finally
                {
                    second.Locations.RemoveLocation(name);
                }
            }
        }

        [Fact]
        public void CheckMenuItem_ChecksOneWeekCountOnly()
        {
            using (FormMain form = new FormMain())
            {
                form.CheckMenuItem("2 Weeks");
                form.CheckMenuItem("3 Weeks");

                Assert.True(form.IsMenuItemChecked("3 Weeks"));
                Assert.False(form.IsMenuItemChecked("2 Weeks"));
                // A key that is no state tool is ignored.
                form.CheckMenuItem("No Such Tool");
            }
        }

        [Fact]
        public void AddCurrentProcessing_BlocksLocalProcessingUntilRemoved()
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            FormMain.AddCurrentProcessing(method);
            Assert.False(FormMain.AllowLocalProcessing);
            FormMain.RemoveCurrentProcessing(method);
            Assert.True(FormMain.AllowLocalProcessing);
        }
    }
}
