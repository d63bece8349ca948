/*
 * Month view for the scheduler that passes plain mouse-wheel turns to its base but turns a
 * Ctrl+wheel turn into a MouseWheelMoved event, hides the main form's tooltip after any wheel turn
 * and drops exceptions raised while messages are processed.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Pribedex.Applications.Selmezo {
    /// <summary>
    /// Combo editor for entering a duration: typed text is parsed into a TimeSpan by
    /// Utilities.StringToTimespan, and the drop-down offers preset durations. Each item value is an
    /// English string such as "5 minutes", and its display text is built from localized SR
    /// resources. The Validating handler blocks leaving the control while the text does not parse.
    /// Callers switch between the full list and the day-and-longer list through
    /// UpdateAvailableDurations, and read or write the duration through DurationValue.
    /// </summary>
    public class ControlDurationEditor : UltraComboEditor {
        private IContainer components;

        public TimeSpan DurationValue {
            get {
                // Starts as a zero TimeSpan and is filled through the ref argument; the parse
                // helper's bool result is not checked here.
                TimeSpan existingDurationTimespan = new TimeSpan();
                Utilities.StringToTimespan(DateTime.Today, Text, ref existingDurationTimespan);
                return existingDurationTimespan;
            }
            set {
                // Stores the formatted text from Utilities.GetDurationString as the editor value,
                // so reading it back parses that text again.
                Value = Utilities.GetDurationString(value);
            }
        }

        public ControlDurationEditor() {
            InitializeComponent();
            // Items are filled only once SR can supply localized strings; until then the list
            // stays empty unless UpdateAvailableDurations is called later.
            if (SR.IsInitialized) { UpdateAvailableDurations(false); }
            Validating += ControlDurationEditor_Validating;
        }

        private void ControlDurationEditor_Validating(object sender, CancelEventArgs e) {
            try {
                TimeSpan existingDurationTimespan = new TimeSpan();
                // The text is lower-cased here before parsing, while the DurationValue getter
                // parses it unchanged.
                bool TimespanOK = Utilities.StringToTimespan(DateTime.Today, Text.ToLower(), ref existingDurationTimespan);

                // Setting Cancel keeps focus in the editor until the text parses.
                e.Cancel = !TimespanOK;
            } catch (Exception ex) {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Rebuilds the whole list: allDay false gives 23 sub-day entries followed by 10 day and
        /// week entries, 33 in all; allDay true gives only those 10.
        /// </summary>
        public void UpdateAvailableDurations(bool allDay) {
            try {
                Items.Clear();

                if (!allDay) {
                    // The value is a fixed English string, and the display text fills the
                    // N_MINUTES format with the count, e.g. 0.
                    Items.Add("0 minutes", string.Format(SR.GetString("N_MINUTES"), 0));
                    Items.Add("1 minute", SR.GetString("ONE_MINUTE"));
                    Items.Add("2 minutes", string.Format(SR.GetString("N_MINUTES"), 2));
                    Items.Add("5 minutes", string.Format(SR.GetString("N_MINUTES"), 5));
                    Items.Add("10 minutes", string.Format(SR.GetString("N_MINUTES"), 10));
                    Items.Add("15 minutes", string.Format(SR.GetString("N_MINUTES"), 15));
                    Items.Add("20 minutes", string.Format(SR.GetString("N_MINUTES"), 20));
                    Items.Add("25 minutes", string.Format(SR.GetString("N_MINUTES"), 25));
                    Items.Add("30 minutes", string.Format(SR.GetString("N_MINUTES"), 30));
                    Items.Add("35 minutes", string.Format(SR.GetString("N_MINUTES"), 35));
                    Items.Add("40 minutes", string.Format(SR.GetString("N_MINUTES"), 40));
                    Items.Add("45 minutes", string.Format(SR.GetString("N_MINUTES"), 45));
                    Items.Add("50 minutes", string.Format(SR.GetString("N_MINUTES"), 50));
                    Items.Add("55 minutes", string.Format(SR.GetString("N_MINUTES"), 55));
                    Items.Add("1 hour", SR.GetString("ONE_HOUR"));
                    // 1.5.ToString() uses the current culture, so this item's value reads "1,5
                    // hours" where the decimal separator is a comma.
                    Items.Add(1.5.ToString() + " hours", string.Format(SR.GetString("N_HOURS"), 1.5));
                    Items.Add("2 hours", string.Format(SR.GetString("N_HOURS"), 2));
                    Items.Add("3 hours", string.Format(SR.GetString("N_HOURS"), 3));
                    Items.Add("4 hours", string.Format(SR.GetString("N_HOURS"), 4));
                    Items.Add("8 hours", string.Format(SR.GetString("N_HOURS"), 8));
                    Items.Add("10 hours", string.Format(SR.GetString("N_HOURS"), 10));
                    Items.Add("12 hours", string.Format(SR.GetString("N_HOURS"), 12));
                    Items.Add("16 hours", string.Format(SR.GetString("N_HOURS"), 16));
                }

                Items.Add("1 day", SR.GetString("ONE_DAY"));
                Items.Add("2 days", string.Format(SR.GetString("N_DAYS"), 2));
                Items.Add("3 days", string.Format(SR.GetString("N_DAYS"), 3));
                Items.Add("4 days", string.Format(SR.GetString("N_DAYS"), 4));
                Items.Add("5 days", string.Format(SR.GetString("N_DAYS"), 5));
                Items.Add("6 days", string.Format(SR.GetString("N_DAYS"), 6));
                Items.Add("1 week", SR.GetString("ONE_WEEK"));
                Items.Add("2 weeks", string.Format(SR.GetString("N_WEEKS"), 2));
                Items.Add("3 weeks", string.Format(SR.GetString("N_WEEKS"), 3));
                Items.Add("4 weeks", string.Format(SR.GetString("N_WEEKS"), 4));
            } catch (Exception ex) {
                // The error is logged and then rethrown, so callers such as the constructor see
                // it.
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        protected override void Dispose(bool disposing) {
            // A new delegate for the same handler and instance compares equal, so this removes the
            // subscription made in the constructor.
            Validating -= new CancelEventHandler(ControlDurationEditor_Validating);

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }
}
