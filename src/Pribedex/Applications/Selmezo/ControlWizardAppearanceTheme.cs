/*
 * Hosts a ControlQuickAppearanceTheme and re-raises its ThemeSelected event as this control's own
 * event.
 */
using System;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlWizardAppearanceTheme : LocalizableControl
    {
        public event EventHandler ThemeSelected;

        public ControlWizardAppearanceTheme()
        {
            InitializeComponent();
            InitializeStrings();
        }

        protected override void InitializeStrings()
        {
        }

        private void controlQuickAppearanceTheme1_ThemeSelected(object sender, EventArgs e)
        {
            if (ThemeSelected != null)
            {
                // Handlers receive this control as the sender and null event arguments, so they
                // must not read e.
                ThemeSelected(this, null);
            }
        }
    }
}
