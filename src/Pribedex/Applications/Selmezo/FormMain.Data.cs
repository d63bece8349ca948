using System;
using System.IO;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's own data: categories, priorities, custom fields and day backgrounds,
    /// with the settings they are saved with, and the upgrade notices of this unregistered copy.
    /// </summary>
    public partial class FormMain
    {
        #region Constants

        /// <summary>File of the categories, in the data folder.</summary>
        public const string CATEGORIES_FILE = "Categories.xml";

        /// <summary>File of the priorities, in the data folder.</summary>
        public const string PRIORITIES_FILE = "Priorities.xml";

        /// <summary>File of the day backgrounds, in the data folder.</summary>
        public const string DAY_BACKGROUNDS_FILE = "DayBackgrounds.bin";

        /// <summary>File of the custom fields, in the data folder.</summary>
        public const string CUSTOM_FIELDS_FILE = "CustomFields.bin";

        #endregion

        #region Fields

        private Categories m_categories = new Categories();
        private Priorities m_priorities = new Priorities();
        private CustomFieldManager m_customFields = new CustomFieldManager();
        private DayBackgroundManager m_dayBackground = new DayBackgroundManager();

        #endregion

        #region Joining pieces

        partial void LoadProgramData(string folder)
        {
            try
            {
                // A missing file gives the defaults (the default categories and priorities).
                m_categories.Load(Path.Combine(folder, CATEGORIES_FILE));
                m_priorities.Load(Path.Combine(folder, PRIORITIES_FILE));
                ControlPriorityCombo.Priorities = m_priorities;
                m_dayBackground.FileName = Path.Combine(folder, DAY_BACKGROUNDS_FILE);
                m_dayBackground.Load(Path.Combine(folder, DAY_BACKGROUNDS_FILE));
                m_customFields.FileName = Path.Combine(folder, CUSTOM_FIELDS_FILE);
                m_customFields.CustomFields = LoadCustomFields(Path.Combine(folder, CUSTOM_FIELDS_FILE));
                Utilities.CustomFields = m_customFields;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            SetCurrentStatus(GetText("READY", "Ready"));
        }

        partial void SaveProgramData(string folder)
        {
            ProgramSettings.SaveNow();
            m_categories.Save(Path.Combine(folder, CATEGORIES_FILE));
            m_priorities.Save(Path.Combine(folder, PRIORITIES_FILE));
            m_dayBackground.Save(Path.Combine(folder, DAY_BACKGROUNDS_FILE));
            m_customFields.Save(Path.Combine(folder, CUSTOM_FIELDS_FILE));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the event categories.
        /// </summary>
        public Categories Categories
        {
            get { return m_categories; }
        }

        /// <summary>
        /// Gets the priorities.
        /// </summary>
        public Priorities Priorities
        {
            get { return m_priorities; }
        }

        /// <summary>
        /// Gets the custom fields of events, tasks, notes and contacts.
        /// </summary>
        public CustomFieldManager CustomFields
        {
            get { return m_customFields; }
        }

        /// <summary>
        /// Gets the day backgrounds (pictures shown behind days).
        /// </summary>
        public DayBackgroundManager DayBackground
        {
            get { return m_dayBackground; }
        }

        #endregion

        #region Data

        /// <summary>
        /// Reads the custom fields file; a missing or unreadable file gives none (the manager
        /// then starts with empty lists).
        /// </summary>
        private static Data.CustomFields LoadCustomFields(string fileName)
        {
            Data.CustomFields fields = null;
            if (File.Exists(fileName))
            {
                try
                {
                    using (FileStream stream = File.OpenRead(fileName))
                    {
                        fields = ProtoBuf.Serializer.Deserialize<Data.CustomFields>(stream);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.StackError(ex);
                }
            }
            return fields;
        }

        #endregion

        #region Day backgrounds

        /// <summary>
        /// Puts a background picture behind a day and redraws.
        /// </summary>
        public void SetDayBackground(DateTime date, DayBackgroundData data)
        {
            m_dayBackground.SetDayBackground(date, data);
            this.Invalidate(true);
        }

        #endregion

        #region Upgrade

        /// <summary>
        /// Tells the user that the feature asked for is part of the Pro edition; this copy runs
        /// unregistered, so the feature stays unavailable.
        /// </summary>
        /// <param name="owner">The window the message belongs to.</param>
        public void ShowUpgradeToProForm(IWin32Window owner)
        {
            FormMessageBox.Show(owner, SR.GetString("PLEASE_CONSIDER_UPGRADING_TO_SELMEZO_PRO"),
                SR.GetString("UPGRADE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Tells the user that the feature asked for is part of the Ultimate edition (the Upgrade
        /// to Ultimate window, FormMain.Screens.cs, else a message); this copy runs unregistered,
        /// so the feature stays unavailable.
        /// </summary>
        /// <param name="owner">The window the message belongs to.</param>
        public void ShowUpgradeToUltimateForm(IWin32Window owner)
        {
            bool shown = false;
            ShowUpgradeToUltimateScreen(owner, ref shown);
            if (!shown)
            {
                FormMessageBox.Show(owner, string.Format(SR.GetString("SORRY_THIS_FEATURE_IS_NOT_AVAILABLE_IN_X_UPGRADE_TO_ULTIMATE"), this.Text),
                    SR.GetString("UPGRADE_TO_SELMEZO_ULTIMATE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Shows the Upgrade to Ultimate window (FormMain.Screens.cs) and sets shown.
        /// </summary>
        partial void ShowUpgradeToUltimateScreen(IWin32Window owner, ref bool shown);

        #endregion
    }
}
