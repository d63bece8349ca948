/*
 * Checks the options-window password end to end: ticking the box and confirming a password in the
 * options window stores it in the calendar data's Tag, encrypted with KEY, and the sign-in window
 * checks typed passwords against that Tag. Each test builds a main window, writes or reads the
 * Tag, and then drives the options window, the sign-in window, a save and reload, or the start-up
 * sign-in. The class changes global state for each test (the program's main window and the silent
 * error mode) and puts it back in Dispose.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo;
using Pribedex.Utilities.Licensing;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The password of the options window: kept in the calendar data's tag as the sign-in window
    /// reads it, saved with the calendar data, and asked for at start.
    /// </summary>
    public class PasswordTests : IDisposable
    {
        /// <summary>The key the sign-in window decrypts the stored password with.</summary>
        private const string KEY = "{ENCRYPTION-KEY-PLACEHOLDER}";
        /// <summary>
        /// Field initializers run before the constructor body, so these capture the main window and
        /// error mode as they were before this test changed anything; Dispose writes them back.
        /// </summary>
        private readonly FormMain m_previous = Utilities.MainForm;
        private readonly bool m_wasSilent = ErrorHandler.Silent;

        public PasswordTests()
        {
            TestLanguage.UseEnglish();
            ErrorHandler.Silent = true;
        }

        public void Dispose()
        {
            ErrorHandler.Silent = m_wasSilent;
            Utilities.MainForm = m_previous;
        }

        /// <summary>Sets the password box of the options window, the two entries, and clicks OK.</summary>
        private static void OptionsOk(FormMain main, bool protect, string password)
        {
            using (FormOptions options = new FormOptions(main.CalendarInfo, null))
            {
                // Shown first, so the controls are in their loaded state before the test
                // overwrites them; the using block disposes the window whatever the click did.
                options.Show();
                ListsFollowTests.Field<CheckBox>(options, "ultraCheckEditorPassword").Checked = protect;
                ListsFollowTests.Field<Control>(options, "ultraTextEditorDataPassword1").Text = password;
                // Both entries get the same text, so the two agree when OK is pressed.
                ListsFollowTests.Field<Control>(options, "ultraTextEditorDataPassword2").Text = password;
                ListsFollowTests.Field<Button>(options, "ultraButtonOK").PerformClick();
            }
        }

        /// <summary>Whether the sign-in window's Sign In button takes the password typed.</summary>
        private static bool SignInTakes(string password)
        {
            using (FormConnectToData signIn = new FormConnectToData())
            {
                ListsFollowTests.Field<Control>(signIn, "ultraTextEditorPassword").Text = password;
                // The OK button's enabled state is the test's signal: the assertions below expect
                // it to be true only when the typed text matches the stored password.
                return ListsFollowTests.Field<Button>(signIn, "ultraButtonOK").Enabled;
            }
        }

        [Fact]
        public void OptionsOkStoresThePasswordTheSignInTakes()
        {
            using (FormMain main = DesktopTests.NewMainForm())
            {
                OptionsOk(main, true, "secret1");

                Assert.True(SignInTakes("secret1"));
                // A different password must leave Sign In disabled, so any non-empty text is not
                // enough.
                Assert.False(SignInTakes("secret2"));
                // A newly opened options window has to show the box ticked, so it reads the stored
                // Tag back rather than carrying over the earlier window's state.
                using (FormOptions options = new FormOptions(main.CalendarInfo, null))
                {
                    Assert.True(ListsFollowTests.Field<CheckBox>(options, "ultraCheckEditorPassword").Checked);
                }
            }
        }

        [Fact]
        public void UntickingThePasswordBoxRemovesThePassword()
        {
            using (FormMain main = DesktopTests.NewMainForm())
            {
                // Stores a password exactly as the sign-in window reads it: encrypted with KEY
                // (true asks for encryption, and false further down asks for decryption).
                main.CalendarInfo.Tag = Encryption.EncryptDecrypt("secret1", KEY, true);

                OptionsOk(main, false, "");

                // Unticking the box and pressing OK must clear the Tag to null rather than store
                // an empty password.
                Assert.Null(main.CalendarInfo.Tag);
            }
        }

        [Fact]
        public void PasswordIsKeptWithTheCalendarDataAfterARestart()
        {
            string file = null;
            byte[] before = null;
            try
            {
                using (FormMain first = DesktopTests.NewMainForm())
                {
                    file = Path.Combine(first.DataFolder, FormMain.CALENDAR_INFO_FILE);
                    // The current file's bytes are kept, or null if there is no file, so the
                    // finally block can put the data folder back as it was.
                    before = File.Exists(file) ? File.ReadAllBytes(file) : null;
                    first.CalendarInfo.Tag = Encryption.EncryptDecrypt("secret1", KEY, true);
                    // Saves settings and calendar data to the file; the second main window below
                    // loads from it, as the program does after a restart.
                    first.SaveSettingsAndData();
                }
                using (FormMain second = DesktopTests.NewMainForm())
                {
                    // The loaded Tag, decrypted with the same key, must give back the original
                    // password.
                    Assert.Equal("secret1", Encryption.EncryptDecrypt(second.CalendarInfo.Tag as string, KEY, false));
                }
            }
            finally
            {
                // The next tests start with no password stored.
                if (file != null)
                    DesktopTests.PutBack(file, before);
            }
        }

        [Fact]
        public void StartAsksForTheStoredPasswordRefusesAWrongOneAndEndsOnClose()
        {
            // SignIn is a private static method of the program's entry class, so it is reached by
            // reflection; the test expects it to return false when the sign-in is cancelled and
            // true after the right password.
            MethodInfo signIn = typeof(FormMain).Assembly.GetType("Pribedex.Applications.Selmezo.Program").GetMethod("SignIn", BindingFlags.Static | BindingFlags.NonPublic);
            using (FormMain main = DesktopTests.NewMainForm())
            {
                main.CalendarInfo.Tag = Encryption.EncryptDecrypt("secret1", KEY, true);
                bool wrongTaken = true;
                bool rightTaken = false;
                object closed = null;
                object opened = null;

                // The first run types a wrong password, records whether OK became enabled, and
                // cancels; SignIn's return value lands in closed.
                Assert.True(ListsColumnsTests.Answer<FormConnectToData>(dialog =>
                {
                    ListsFollowTests.Field<Control>(dialog, "ultraTextEditorPassword").Text = "secret2";
                    wrongTaken = ListsFollowTests.Field<Button>(dialog, "ultraButtonOK").Enabled;
                    ListsFollowTests.Field<Button>(dialog, "ultraButtonCancel").PerformClick();
                }, () => closed = signIn.Invoke(null, null)));
                // The second run types the stored password and clicks OK, which must be enabled
                // for the click to count.
                Assert.True(ListsColumnsTests.Answer<FormConnectToData>(dialog =>
                {
                    ListsFollowTests.Field<Control>(dialog, "ultraTextEditorPassword").Text = "secret1";
                    Button ok = ListsFollowTests.Field<Button>(dialog, "ultraButtonOK");
                    rightTaken = ok.Enabled;
                    ok.PerformClick();
                }, () => opened = signIn.Invoke(null, null)));

                Assert.False(wrongTaken);
                // Equal compares the boxed result with false by value, so any result other than
                // the bool false fails here.
                Assert.Equal(false, closed);
                Assert.True(rightTaken);
                Assert.Equal(true, opened);
            }
        }
    }
}
