/*
 * User control base that re-applies localized text whenever the static string resources raise
 * Initialized, by calling the overridable InitializeStrings.
 */
using System;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    public class LocalizableControl : UserControl
    {
        public LocalizableControl()
        {
            SR.Initialized += new EventHandler(SR_Initialized);
        }

        private void SR_Initialized(object sender, EventArgs e)
        {
            // Caught here so one control's failure is shown without stopping delivery to the other
            // subscribers.
            try
            {
                InitializeStrings();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        protected virtual void InitializeStrings()
        {
        }

        protected override void Dispose(bool disposing)
        {
            SR.Initialized -= new EventHandler(SR_Initialized);

            base.Dispose(disposing);
        }
    }
}
