/*
 * Saves the settings at once by halting the shared m_saveTimer and then calling Save directly on
 * the caller's thread.
 */
using Google.Apis.Calendar.v3.Data;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Microsoft.Win32;
// using Pribedex.Applications.Selmezo.Automation;
// using Pribedex.Applications.Selmezo.FindForm;
// using Pribedex.Applications.Selmezo.ScheduledTasks;
// using Pribedex.Applications.Selmezo.Utilities;
// using Pribedex.Applications.Selmezo.Communication;


namespace Pribedex.Applications.Selmezo
{
    public partial class ProgramSettings
    {
        public static void SaveNow()
        {
            // The timer is halted before Save runs, so it is already stopped while the save is in
            // progress.
            m_saveTimer.Stop();
            m_saveTimer.Enabled = false;
            Save();
        }


    }
}
