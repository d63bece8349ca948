/*
 * Form base that calls the overridable InitializeStrings whenever the static string resources
 * raise Initialized, so derived forms can refresh their text.
 */
using System;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    public class LocalizableForm : Form
    {
        public LocalizableForm()
        {
            SR.Initialized += new EventHandler(SR_Initialized);
        }

        private void SR_Initialized(object sender, EventArgs e)
        {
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
            // The static event holds a reference to this form until this unsubscription runs.
            SR.Initialized -= new EventHandler(SR_Initialized);

            base.Dispose(disposing);
        }
    }
}
