using System;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The start steps of the program that need the settings and the language files.
    /// </summary>
    internal static partial class Program
    {
        /// <summary>
        /// Reads the program settings file when there is one; a first run keeps the defaults.
        /// </summary>
        static partial void LoadSettings()
        {
            if (ProgramSettings.ProgramSettingsExist)
            {
                ProgramSettings.Load();
            }
        }

        /// <summary>
        /// Finds the language files (in the data folder and beside the program) and loads the
        /// language named in the settings, or English when that one is not there.
        /// </summary>
        static partial void LoadLanguage()
        {
            LanguageFileList languages = SR.LanguageFles;
            if (languages.AvailableLanguages.Count == 0)
            {
                return;
            }

            // Reading CurrentLanguage loads the language the settings name.
            if (SR.CurrentLanguage == null)
            {
                LanguageFile english = languages.GetLanguageFile("en");
                if (english != null)
                {
                    SR.CurrentLanguage = english;
                }
            }
        }

        /// <summary>
        /// Asks for the password when the calendar data the main window loaded is password protected
        /// (FormConnectToData checks it against CalendarInfo.Tag); false when the user closes it instead.
        /// </summary>
        private static bool SignIn()
        {
            if (Utilities.MainForm.CalendarInfo.Tag == null)
            {
                return true;
            }
            using (FormConnectToData signIn = new FormConnectToData())
            {
                return signIn.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
