using System;
using System.IO;
using System.Speech.Synthesis;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's commands that open the program's screens.
    /// </summary>
    public partial class FormMain
    {
        partial void ProcessScreenToolClick(string key)
        {
            switch (key)
            {
                case "Go To Date":
                    ShowGoToDate();
                    break;
                case "Options":
                    ShowOptionsScreen();
                    break;
                case "Custom Fields":
                    ShowCustomFields();
                    break;
            }
        }

        // Kept as object: a field of a System.Speech type would stop the main window from loading
        // where the speech assembly is missing (Mono); only the property below needs it.
        private object m_speechSynth;

        /// <summary>
        /// Gets the voice that speaks reminders and the voice samples of the options (made on first use).
        /// </summary>
        public SpeechSynthesizer SpeechSynth
        {
            get
            {
                if (m_speechSynth == null)
                    m_speechSynth = new SpeechSynthesizer();
                return (SpeechSynthesizer)m_speechSynth;
            }
        }

        /// <summary>
        /// Loads an appearance theme (a style library file) into the windows; a missing file
        /// leaves the current look.
        /// </summary>
        /// <param name="fileName">The theme file.</param>
        public void LoadAppearanceTheme(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName) && !Path.IsPathRooted(fileName))
                fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
            {
                StyleManager.Load(fileName);
            }
        }

        /// <summary>
        /// Opens the current appearance theme file in the program the system gives for it, to
        /// change it.
        /// </summary>
        public void CustomizeAppearanceTheme()
        {
            string fileName = ProgramSettings.ThemeFile;
            if (!string.IsNullOrEmpty(fileName) && !Path.IsPathRooted(fileName))
                fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            if (File.Exists(fileName))
                Utilities.OpenWebPage(fileName);
            else
                FormMessageBox.Show(this, "The theme file " + ProgramSettings.ThemeFile + " was not found.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens the options window (FormMain.Options.cs, once the window is in the build).
        /// </summary>
        partial void ShowOptionsScreen();

        partial void ShowUpgradeToUltimateScreen(IWin32Window owner, ref bool shown)
        {
            using (FormUpgradeToUltimate form = new FormUpgradeToUltimate())
            {
                form.ShowDialog(owner);
            }
            shown = true;
        }

        /// <summary>
        /// Opens the custom field editor of events, tasks, notes and contacts.
        /// </summary>
        public void ShowCustomFields()
        {
            using (FormCustomFields form = new FormCustomFields())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The lists follow the changed fields (a new field's column stays hidden until chosen).
                    m_formEventListView.ListView.UpdateCustomFields();
                    m_formTaskListView.ListView.UpdateCustomFields();
                    m_formNoteListView.ListView.UpdateCustomFields();
                    m_formContactListView.ListViewContacts.UpdateCustomFields();
                }
            }
        }

        /// <summary>
        /// Asks for a date and shows it in the views.
        /// </summary>
        public void ShowGoToDate()
        {
            using (FormGoToDate form = new FormGoToDate())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    GoToDate(form.Date);
                }
            }
        }
    }
}
