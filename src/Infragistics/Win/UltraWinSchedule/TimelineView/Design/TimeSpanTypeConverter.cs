using System;
using System.Text;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Text.RegularExpressions;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.Design
{
    #region TimeSpanTypeConverter
    /// <summary>
    /// A TypeConverter used to display / parse TimeSpans.
    /// </summary>
    /// <remarks>
    /// <p class="body">The Timeline View control exposes properties such as Timeline Icon Width and Timeline Icon Height which are types of time spans. The design time does not natively support TimeSpan typed properties, so you need to use the TimeSpanEditor or the TimeSpanTypeConverter to edit these properties. If you start typing in a property maintained by the TimeSpanTypeConverter, an edit box will appear with default formatting. Clicking the ellipsis button that appears when the cell is active brings up a dialog with spin editors for the Days, Hours, and Minutes values.</p>
    /// </remarks>
    /// <seealso cref="TimeSpanEditor"/>
    /// <seealso cref="Infragistics.Win.UltraWinSchedule.TimelineView.UltraTimelineView.TimelineIconSize"/>
    /// <UsedForDTCategory>DesignerTimelineView</UsedForDTCategory> 
    public sealed class TimeSpanTypeConverter : TypeConverter
    {
        #region Fields
        /// <summary>
        /// Format for decimal values.
        /// </summary>
        /// <remarks>
        /// <p class="body">Decimal values will display with a maximum of 2 decimal places, if needed.</p>
        /// </remarks>
        /// <seealso cref="Format(TimeSpan, string, string, string, string, string, string, string, string, string)"/>
        /// <UsedForDTCategory>DesignerTimelineView</UsedForDTCategory> 
        public const string FractionalDayFormat = "#.##";
        #endregion //Fields

        #region Base Class Overrides
        /// <summary>
        /// Returns whether this converter can convert the object to the specified type.
        /// </summary>
        /// <param name="context">Provides information about the component so that you can make conversions based upon this context. Although you can return different converters for different types, it is best to just check for a type of <see cref="String"/></param>
        /// <param name="destinationType">A <b>Type</b> that represents the type you want to convert to.</param>
        /// <returns>true if destinationType is a <b>Type</b> of <see cref="String"/>; otherwise, base class return value.</returns>
        /// <UsedForDTCategory>DesignerTimelineView</UsedForDTCategory> 
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return true;

            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Returns whether this converter can convert an object of the given type to a TimeSpan object. 
        /// </summary>
        /// <param name="context">Provides information about the component so that you can make conversions based upon this context. Although you can return different converters for different types, it is best to just check for a type of <see cref="String"/></param>
        /// <param name="sourceType">A <b>Type</b> that represents the source object you want to check.</param>
        /// <returns>true if sourceType is a <b>Type</b> of <see cref="String"/>; otherwise, base class return value.</returns>
        /// <UsedForDTCategory>DesignerTimelineView</UsedForDTCategory> 
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Converts the given object to the specified type. 
        /// </summary>
        /// <param name="context">Provides information about the component so that you can make conversions based upon this context. Although you can return different converters for different types, it is best to just check for a type of TimeSpan.</param>
        /// <param name="culture"> The current <see cref="CultureInfo"/>.</param>
        /// <param name="value">The TimeSpan you with to convert to a string.</param>
        /// <param name="destinationType">A <b>Type</b> that represents the type you want to convert to.</param>
        /// <returns>A <b>String</b> formatted representation of the given TimeSpan value.</returns>
        /// <exception cref="ArgumentNullException"> destinationType is null</exception>
        /// <UsedForDTCategory>DesignerTimelineView</UsedForDTCategory> 
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == null)
                throw new ArgumentNullException(SR.GetString("LE_V2_Exception_13"));

            // Only TimeSpan values are formatted here; other values and target types are left to
            // the base converter.
            if (destinationType == typeof(string) && value is TimeSpan)
                return Format((TimeSpan)value);

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Converts the given value object to the specified type. 
        /// </summary>
        /// <param name="context">Provides information about the component so that you can make conversions based upon this context. Although you can return different converters for different types, it is best to just check for a type of <see cref="String"/>.</param>
        /// <param name="culture">The current <see cref="CultureInfo"/>.</param>
        /// <param name="value">The string you wish to convert to a TimeSpan.</param>
        /// <returns>A TimeSpan object represented in the given string.</returns>
        /// <UsedForDTCategory>DesignerTimelineView</UsedForDTCategory> 
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Strings go through the default Parse, so text it cannot read becomes TimeSpan.Zero
            // rather than raising an error.
            if (value is string)
                return Parse(value as string);

            return base.ConvertFrom(context, culture, value);
        }

        #endregion //Base Class Overrides

        #region Methods
        /// <summary>
        /// Builds the default display from resource strings, leaving out zero parts. A zero or
        /// negative span gives the no-value resource text.
        /// </summary>
        internal static string Format(TimeSpan value)
        {
            if (value <= TimeSpan.Zero)
                return SR.GetString("TimeSpanTypeConverter_NoValue");

            // Seconds are dropped by the cast. For example, 1565 minutes becomes 26 hours 5
            // minutes, and then 1 day 2 hours 5 minutes.
            int minutes = (int)value.TotalMinutes;
            int days = 0, hours = 0, mins = 0;

            hours = Math.DivRem(minutes, 60, out mins);

            days = Math.DivRem(hours, 24, out hours);

            string dayString = days == 0
                ? String.Empty
                : String.Format("{0}", SR.GetString("TimeSpanTypeConverter_Days", days));
            string hourString = hours == 0
                ? String.Empty
                : String.Format("{0}", SR.GetString("TimeSpanTypeConverter_Hours", hours));
            string minuteString = mins == 0
                ? String.Empty
                : String.Format("{0}", SR.GetString("TimeSpanTypeConverter_Minutes", mins));

            string space0 = days > 0 ? " " : string.Empty;
            string space1 = hours > 0 ? " " : string.Empty;

            return String.Format("{0}{1}{2}{3}{4}", dayString, space0, hourString, space1, minuteString);
        }
        /// <summary>
        /// Parses the text shown by the single-argument Format. Anything TimeSpan.TryParse accepts
        /// is returned first. Otherwise each unit is read from the first run of up to 10 digits
        /// followed by " days", " hours" or " minutes". A missing unit counts as 0, so "3 hours 5
        /// minutes" gives 185 minutes. Unreadable text, or null, gives TimeSpan.Zero: the failed
        /// TryParse leaves ts at Zero, and any exception is swallowed.
        /// </summary>
        internal static TimeSpan Parse(string value)
        {
            TimeSpan ts = TimeSpan.Zero;

            // First use TimeSpan's parse since our strings are uses spaces between days.
            // 
            if (TimeSpan.TryParse(value, out ts))
                return ts;

            try
            {
                string daysKeyword = " days";
                string hoursKeyword = " hours";
                string minsKeyword = " minutes";

                string pattern = @"\d{1,10}";
                Match daysMatch = Regex.Match(value, pattern + daysKeyword);
                Match hoursMatch = Regex.Match(value, pattern + hoursKeyword);
                Match minsMatch = Regex.Match(value, pattern + minsKeyword);

                string daysString = daysMatch.Success ? daysMatch.Value.Replace(daysKeyword, String.Empty) : String.Empty;
                string hoursString = hoursMatch.Success ? hoursMatch.Value.Replace(hoursKeyword, String.Empty) : String.Empty;
                string minsString = minsMatch.Success ? minsMatch.Value.Replace(minsKeyword, String.Empty) : String.Empty;

                int days, hours, mins;

                int.TryParse(daysString, out days);
                int.TryParse(hoursString, out hours);
                int.TryParse(minsString, out mins);

                // The units are folded into minutes with int arithmetic. For example, 1 day, 2
                // hours and 5 minutes gives 1440 + 120 + 5 = 1565.
                ts = TimeSpan.FromMinutes(days * 1440 + hours * 60 + mins);
            }
            catch (Exception) { }
            return ts;
        }
        /// <summary>
        /// Converts the specified TimeSpan object to a string display.
        /// </summary>
        /// <param name="value">The TimeSpan object to convert. If this object less than or equal to zero then it will return the value of the 'noValueDisplayString' parameter.</param>
        /// <param name="noValueDisplayString">The string to return when the value of the TimeSpan object is less than or equal to zero.</param>
        /// <param name="weekDisplayStringSingular">The display string to be displayed when the value of the TimeSpan is a multiple of 7 days, but less than 2 weeks.</param>
        /// <param name="weekDisplayStringPlural">The display string to be displayed when the value of the TimeSpan is a multiple of 7 days.</param>
        /// <param name="dayDisplayStringSingular">The display string to be used when the value of the TimeSpan contains a component of days, but is not a multiple of 7 days.</param>
        /// <param name="dayDisplayStringPlural">The display string to be used when the value of the TimeSpan contains a multiple component of days, but is not a multiple of 7 days.</param>
        /// <param name="hourDisplayStringSingular">The display string to be used when the value of the TimeSpan contains a singular component of hours, but is not a multiple of 1 day.</param>
        /// <param name="hourDisplayStringPlural">The display string to be used when the value of the TimeSpan contains a multiple component of hours, but is not a multiple of 1 day.</param>
        /// <param name="minuteDisplayStringSingular">The display string to be used when the value of the TimeSpan contains a singular component of  minutes, but is not a multiple of 1 day.</param>
        /// <param name="minuteDisplayStringPlural">The display string to be used when the value of the TimeSpan contains a multiple component of  minutes, but is not a multiple of 1 day.</param>
        /// <returns>A string display of the specified TimeSpan object.</returns>
        /// <remarks>
        /// <p class="body">The default display scheme for TimeSpans is "x days y hours z minutes". This method provides a mechanism for implementing an alternate display format.</p>
        /// <p class="note">Note: <b>Multiples of 7 days</b> - the duration is specified as a number of weeks if the TimeSpan value can be converted to weeks evenly without decimal remainder. This means that if a TimeSpan is 13 days, it will display ‘13 days’, but if it is 14 days, it will display ‘2 weeks’.</p>
        /// <p class="note">Note: <b>Multiples of 1 day</b> - the duration is specified as a number of days if the TimeSpan value contains days and another portion of time lower in precedent than days (hours or minutes), then the duration will be displayed as a multiple of 1 day, EX: ‘1.5 days'. Example TimeSpans: a week old duration of 11 hours will display: ‘173 hours’, and a day old duration of 11 hours will display: ‘^35 hours’.</p>
        /// </remarks>
        /// <seealso cref="Parse(string,string,string,string,string,string)"/>
        /// <UsedForDTCategory>DesignerTimelineView</UsedForDTCategory> 
        public static string Format(TimeSpan value,
                                    string noValueDisplayString,
                                    string weekDisplayStringSingular,
                                    string weekDisplayStringPlural,
                                    string dayDisplayStringSingular,
                                    string dayDisplayStringPlural,
                                    string hourDisplayStringSingular,
                                    string hourDisplayStringPlural,
                                    string minuteDisplayStringSingular,
                                    string minuteDisplayStringPlural)
        {
            if (value <= TimeSpan.Zero)
                return noValueDisplayString;

            // Seconds and smaller are dropped by the cast. For example, 1565 minutes splits into
            // 26 hours 5 minutes, and then into 1 day 2 hours 5 minutes.
            int minutes = (int)value.TotalMinutes;
            int days = 0, hours = 0, mins = 0;

            hours = Math.DivRem(minutes, 60, out mins);

            days = Math.DivRem(hours, 24, out hours);

            string dayString, hourString, minuteString;

            // Whole weeks take precedence over every other form. 14 days with no hours or minutes
            // gives "2" with the plural week text; 7 days uses the singular one.
            if (days % 7 == 0 && hours == 0 && mins == 0)
            {
                int weeks = days / 7;
                if (weeks == 1)
                    return string.Format("{0} {1}", weeks, weekDisplayStringSingular);
                else
                    return string.Format("{0} {1}", weeks, weekDisplayStringPlural);
            }

            // Days mixed with hours or minutes are shown as fractional days from TotalDays, which
            // keeps the seconds the earlier cast dropped. 1 day 12 hours gives "1.5" and 1 day 2
            // hours gives "1.08", always with the plural day text.
            if (days > 0 && (hours > 0 || mins > 0))
                return String.Format("{0} {1}", value.TotalDays.ToString(FractionalDayFormat), dayDisplayStringPlural);


            // From here on, the value is either whole days alone, or hours and minutes with no
            // days. Trim removes the trailing separator this leaves, as in "3 days " or "2 hours
            // ".
            string space0 = days > 0 ? " " : string.Empty;
            string space1 = hours > 0 ? " " : string.Empty;
            // A count of exactly 1 takes the singular text; larger counts take the plural.
            dayString = days > 1 ? dayDisplayStringPlural : dayDisplayStringSingular;
            hourString = hours > 1 ? hourDisplayStringPlural : hourDisplayStringSingular;
            minuteString = mins > 1 ? minuteDisplayStringPlural : minuteDisplayStringSingular;
            dayString = days > 0 ? String.Format("{0} {1}", days, dayString) : string.Empty;
            hourString = hours > 0 ? String.Format("{0} {1}", hours, hourString) : string.Empty;
            minuteString = mins > 0 ? String.Format("{0} {1}", mins, minuteString) : string.Empty;

            return String.Format("{0}{1}{2}{3}{4}", dayString, space0, hourString, space1, minuteString).Trim();
        }
        /// <summary>
        /// Converts a string display to a TimeSpan object. 
        /// </summary>
        /// <param name="value">The string to convert to a TimeSpan.</param>
        /// <param name="noValueDisplayString">The specified string represents a TimeSpan value of zero.</param>
        /// <param name="weekDisplayString">The specified string is formatted in the the specified week display format.</param>
        /// <param name="dayDisplayString">The specified string is formatted in the the specified day display format.</param>
        /// <param name="hourDisplayString">The specified string is formatted in the the specified hour display format.</param>
        /// <param name="minuteDisplayString">The specified string is formatted in the the specified minute display format.</param>
        /// <returns>A TimeSpan object that is equivalent to the time interval specified by the string.</returns>
        /// <remarks>
        /// <p class="body">The default display scheme for TimeSpans is "x days y hours z minutes". This method provides a mechanism for implementing an alternate display format.</p>
        /// </remarks>
        /// <seealso cref="Format(TimeSpan, string, string, string, string, string, string, string, string, string)"/>
        /// <UsedForDTCategory>DesignerTimelineView</UsedForDTCategory> 
        public static TimeSpan Parse(string value,
                                     string noValueDisplayString,
                                     string weekDisplayString,
                                     string dayDisplayString,
                                     string hourDisplayString,
                                     string minuteDisplayString)
        {
            // Null, empty, the no-value text and "0" all give TimeSpan.Zero. Text that cannot be
            // read, or a bare number too large, gives TimeSpan.MinValue. MinValue is the failure
            // marker and is kept distinct from Zero.
            TimeSpan ts = TimeSpan.Zero;
            if (String.IsNullOrEmpty(value) ||
                String.Equals(value, noValueDisplayString, StringComparison.InvariantCultureIgnoreCase) ||
                String.Equals(value, "0", StringComparison.InvariantCultureIgnoreCase))
                return TimeSpan.Zero;

            if (TimeSpan.TryParse(value, out ts))
                return ts;

            try
            {
                string wksValue = string.Empty;
                string daysValue = string.Empty;
                string hrsValue = string.Empty;
                string minValue = string.Empty;

                // Check for value string is a number, then try set it to days!
                double dValue = 0;
                // A bare number that TimeSpan.TryParse rejected is taken as a count of days. The
                // limit is the whole span from DateTime.MinValue to DateTime.MaxValue in days, and
                // any larger number returns MinValue.
                if (double.TryParse(value, out dValue))
                {
                    // Determine Maximum Days value
                    DateTime max = DateTime.MaxValue;
                    TimeSpan span = max.Subtract(DateTime.MinValue);
                    int totalDays = (int)span.TotalDays;
                    // Check for day value out of range!
                    if (dValue > totalDays)
                    {
                        return TimeSpan.MinValue;
                    }
                    else
                        daysValue = value;
                }
                else
                {
                    // Each unit matches a number, decimals allowed, followed by the first
                    // character of its display string, with or without one space. With "weeks",
                    // both "2w" and "2 weeks" match as 2, because only the 'w' is needed. Only the
                    // first match per unit is used. An empty or null display string makes
                    // Substring throw, and the catch turns that into MinValue.
                    string numericPattern = "[0-9]*\\.?[0-9]+";
                    string wksPattern = String.Format("{0}({1}| {1})", numericPattern, weekDisplayString.Substring(0, 1));
                    string daysPattern = String.Format("{0}({1}| {1})", numericPattern, dayDisplayString.Substring(0, 1));
                    string hrsPattern = String.Format("{0}({1}| {1})", numericPattern, hourDisplayString.Substring(0, 1));
                    string minPattern = String.Format("{0}({1}| {1})", numericPattern, minuteDisplayString.Substring(0, 1));
                    Match wksMatch = Regex.Match(value, wksPattern);
                    Match daysMatch = Regex.Match(value, daysPattern);
                    Match hrsMatch = Regex.Match(value, hrsPattern);
                    Match minMatch = Regex.Match(value, minPattern);
                    // If no unit is recognised, the text is rejected rather than read as zero.
                    if (!wksMatch.Success && !daysMatch.Success && !hrsMatch.Success && !minMatch.Success)
                        return TimeSpan.MinValue;
                    wksValue = wksMatch.Success ? Regex.Match(wksMatch.Value, numericPattern).Value : string.Empty;
                    daysValue = daysMatch.Success ? Regex.Match(daysMatch.Value, numericPattern).Value : string.Empty;
                    hrsValue = hrsMatch.Success ? Regex.Match(hrsMatch.Value, numericPattern).Value : string.Empty;
                    minValue = minMatch.Success ? Regex.Match(minMatch.Value, numericPattern).Value : string.Empty;
                }
                if (string.IsNullOrEmpty(wksValue) && string.IsNullOrEmpty(daysValue) && string.IsNullOrEmpty(hrsValue) && string.IsNullOrEmpty(minValue))
                    return TimeSpan.MinValue;
                // Weeks are folded into days and everything is summed in float minutes. For
                // example, "1 w 2 d 3 h" gives (2 + 7) × 1440 + 180 = 13140 minutes.
                bool wksIsValid = false;
                bool daysIsValid = false;
                bool hrsIsValid = false;
                bool minIsValid = false;
                float fWks = 0f;
                wksIsValid = float.TryParse(wksValue, out fWks);
                float fDays = 0f;
                daysIsValid = float.TryParse(daysValue, out fDays);
                float fHrs = 0f;
                hrsIsValid = float.TryParse(hrsValue, out fHrs);
                float fMin = 0f;
                minIsValid = float.TryParse(minValue, out fMin);
                // A unit whose text is empty fails float.TryParse and stays 0, so only one unit
                // needs to be present.
                if (!wksIsValid && !daysIsValid && !hrsIsValid && !minIsValid)
                    return TimeSpan.MinValue;
                // Check if all values are zero. If so return TimeSpan.Zero!
                if (fWks == 0f && fDays == 0f && fHrs == 0f && fMin == 0f)
                    return TimeSpan.Zero;
                // Get the actual number of days from the weeks and days!
                fDays = fDays + (fWks * 7f);
                // Calculate TimeSpan
                ts = TimeSpan.FromMinutes(fDays * 1440 + fHrs * 60 + fMin);
            }
            catch (Exception)
            {
                // Any exception during matching or conversion reports MinValue, the same as
                // unreadable text. This includes FromMinutes overflowing on a huge total.
                return TimeSpan.MinValue;
            }
            return ts;
        }
        #endregion //Methods
    }
    #endregion //TimeSpanTypeConverter

    #region TimeSpanEditor
    /// <summary>
    /// A TimeSpan Editor that may be used to set values in TimeSpan typed properties. 
    /// </summary>
    /// <remarks>
    /// <p class="body">If you start typing in a property maintained by the TimeSpanTypeConverter, an edit box will appear with default formatting. Clicking the ellipsis button that appears when the cell is active brings up a dialog with spin editors for the Days, Hours, and Minutes values.</p>
    /// </remarks>
    /// <seealso cref="TimeSpanTypeConverter"/>
    /// <UsedForDTCategory>DesignerTimelineView</UsedForDTCategory> 
    public class TimeSpanEditor : System.Windows.Forms.UserControl
    {
        #region Fields

        private IWindowsFormsEditorService edSvc;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NumericUpDown txtHours;
        private System.Windows.Forms.Label lblHours;
        private System.Windows.Forms.NumericUpDown txtMinutes;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.NumericUpDown txtDays;
        private TimeSpan initialValue = TimeSpan.Zero;
        /// <summary>
        /// The result starts as OK, so if the drop-down closes without either button being pressed,
        /// it still reads OK.
        /// </summary>
        private DialogResult dialogResult = DialogResult.OK;

        #endregion Fields

        #region Constructor
        /// <summary>
        /// Creates a new instance of the TimeSpanEditor class.
        /// </summary>
        /// <param name="initialValue">The TimeSpan value to be selected in the editor.</param>
        /// <param name="edSvc">An instance of a IWindowsFormsEditorService that will manage the drop down window. </param>
        /// <UsedForDTCategory>DesignerTimelineView</UsedForDTCategory> 
        public TimeSpanEditor(TimeSpan initialValue, IWindowsFormsEditorService edSvc)
        {
            this.edSvc = edSvc;
            this.initialValue = initialValue;
            // InitializeComponent must run first, because the string setup and value assignments
            // below use the controls it creates.
            InitializeComponent();
            InitializeDialogStrings();

            // The span is split the same way as Format, with seconds dropped. For a non-negative
            // span, hours and minutes stay within 0–23 and 0–59, the ranges of their spin boxes.
            int minutes = (int)initialValue.TotalMinutes;

            int hours, mins, days;

            hours = Math.DivRem(minutes, 60, out mins);
            days = Math.DivRem(hours, 24, out hours);
            // Days are capped at the spin box maximum of 365, while hours and minutes keep their
            // split values.
            this.txtDays.Value = days <= txtDays.Maximum ? days : txtDays.Maximum;
            this.txtHours.Value = hours;
            this.txtMinutes.Value = mins;

            this.cmdOk.Click += new EventHandler(OnButtonClick);
            this.cmdCancel.Click += new EventHandler(OnButtonClick);
        }
        #endregion Constructor

        #region Methods
        private void OnButtonClick(object sender, EventArgs e)
        {
            // Records which button was pressed before the editor service closes the drop-down.
            dialogResult = sender == this.cmdOk ? DialogResult.OK : DialogResult.Cancel;
            edSvc.CloseDropDown();
        }
        private void InitializeDialogStrings()
        {
            this.cmdOk.Text = SR.GetString("TimeSpanEditor_cmdOk_Text");
            this.cmdCancel.Text = SR.GetString("TimeSpanEditor_cmdCancel_Text");
            this.lblDays.Text = SR.GetString("TimeSpanEditor_lblDays_Text");
            this.lblHours.Text = SR.GetString("TimeSpanEditor_lblHours_Text");
            this.lblMinutes.Text = SR.GetString("TimeSpanEditor_lblMinutes_Text");
        }
        #endregion Methods
        #region Properties
        #region Public Properties
        #region Value
        /// <summary>
        /// Gets the value shown in the editor. 
        /// </summary>
        /// <UsedForDTCategory>DesignerTimelineView</UsedForDTCategory> 
        public TimeSpan Value
        {
            get
            {
                // Recombines the spin boxes into whole minutes. For example, 1 day, 2 hours and 5
                // minutes gives (24 + 2) × 60 + 5 = 1565.
                return TimeSpan.FromMinutes((int)((txtDays.Value * 24 + txtHours.Value) * 60 + txtMinutes.Value));
            }
        }
        #endregion //Value
        #region DialogResult
        /// <summary>
        /// Gets the dialog status of the editor. 
        /// </summary>
        /// <UsedForDTCategory>DesignerTimelineView</UsedForDTCategory> 
        public DialogResult DialogResult
        {
            get
            {
                return dialogResult;
            }
        }
        #endregion //DialogResult
        #endregion //Public Properties
        #endregion //Properties
        #region Base Class Overrides
        /// <summary>
        /// Called when the control is disposed.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed</param>
        /// <UsedForDTCategory>DesignerTimelineView</UsedForDTCategory> 
        protected override void Dispose(bool disposing)
        {
            // The button handlers are detached before the base class disposes the child controls.
            cmdOk.Click -= new EventHandler(OnButtonClick);
            cmdCancel.Click -= new EventHandler(OnButtonClick);
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.txtHours = new System.Windows.Forms.NumericUpDown();
            this.lblHours = new System.Windows.Forms.Label();
            this.txtMinutes = new System.Windows.Forms.NumericUpDown();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.lblDays = new System.Windows.Forms.Label();
            this.txtDays = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.txtHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDays)).BeginInit();
            this.SuspendLayout();
            // 
            // txtHours
            // 
            this.txtHours.Location = new System.Drawing.Point(115, 31);
            this.txtHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.txtHours.Name = "txtHours";
            this.txtHours.Size = new System.Drawing.Size(47, 20);
            this.txtHours.TabIndex = 3;
            this.txtHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblHours
            // 
            this.lblHours.Location = new System.Drawing.Point(14, 33);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new System.Drawing.Size(95, 18);
            this.lblHours.TabIndex = 2;
            this.lblHours.Text = "Hours";
            this.lblHours.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMinutes
            // 
            this.txtMinutes.Location = new System.Drawing.Point(115, 57);
            this.txtMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.txtMinutes.Name = "txtMinutes";
            this.txtMinutes.Size = new System.Drawing.Size(47, 20);
            this.txtMinutes.TabIndex = 5;
            this.txtMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMinutes
            // 
            this.lblMinutes.Location = new System.Drawing.Point(14, 56);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(95, 18);
            this.lblMinutes.TabIndex = 4;
            this.lblMinutes.Text = "Minutes";
            this.lblMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(6, 85);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 6;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(87, 85);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 7;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // lblDays
            // 
            this.lblDays.Location = new System.Drawing.Point(14, 7);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(95, 18);
            this.lblDays.TabIndex = 0;
            this.lblDays.Text = "Days";
            this.lblDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDays
            // 
            this.txtDays.Location = new System.Drawing.Point(115, 5);
            this.txtDays.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.txtDays.Name = "txtDays";
            this.txtDays.Size = new System.Drawing.Size(47, 20);
            this.txtDays.TabIndex = 1;
            this.txtDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TimeSpanEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.txtDays);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.lblMinutes);
            this.Controls.Add(this.txtMinutes);
            this.Controls.Add(this.lblHours);
            this.Controls.Add(this.txtHours);
            this.Name = "TimeSpanEditor";
            this.Size = new System.Drawing.Size(165, 114);
            ((System.ComponentModel.ISupportInitialize)(this.txtHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDays)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion //Base Class Overrides
    }
    #endregion //TimeSpanEditor
}
