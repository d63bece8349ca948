using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>The print window's font size override, as File > Print Preview opens and closes it.</summary>
    public partial class PrintTests
    {
        [Fact]
        public void FontSize_LeftUntickedIsStoredUnsetWhenThePrintWindowCloses()
        {
            int fontSize = ProgramSettings.PrintMonthFontSizeOverride;
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previousMain = Utilities.MainForm;
            int stored = 0;
            try
            {
                ProgramSettings.PrintMonthFontSizeOverride = -1;
                using (FormMain main = new FormMain())
                {
                    Utilities.MainForm = main;
                    // Opened and closed with the box left as it is: the next opening ticks the box by this value.
                    ClickAndDrive(main, "Print Preview", delegate (FormPrint print) { });
                    stored = ProgramSettings.PrintMonthFontSizeOverride;
                }
            }
            finally
            {
                Utilities.MainForm = previousMain;
                ErrorHandler.Silent = wasSilent;
                ProgramSettings.PrintMonthFontSizeOverride = fontSize;
            }
            Assert.Equal(-1, stored);
        }
    }
}
