/*
 * Binds a property of a Windows Forms control to the calculation network, so formulas can read the
 * property's value or a formula's result can be written into it. Reads go through the Value
 * getter, which looks up the property by name through TypeDescriptor. The value is then offered to
 * the ParseValue event or else converted to TreatAsType. Writes go through the Value setter into
 * SetPropertyValue, which raises formula errors, offers the FormatValue event and then tries
 * several conversions before assigning the property. Both paths record the last error text and
 * icon and call VerifyErrorProvider, which shows or clears an ErrorProvider icon beside the
 * control.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.CalcEngine;
using Infragistics.Shared;
using System.Drawing;
using System.Globalization;

#endregion // Using directives

namespace Infragistics.Win.UltraWinCalcManager
{
    internal class CalcSettingsReferenceProxy : UltraCalcReferenceProxyBase, IDisposable
    {
        // Fields
        private CalcSettings calcSettings;
        /// <summary>
        /// Holds the last value assigned through the setter, starting as the base value; the getter
        /// returns it only when a formula is set.
        /// </summary>
        private UltraCalcValue calcValue;
        private ErrorProvider calcErrorProvider;
        /// <summary>
        /// Error from the most recent read or write; VerifyErrorProvider shows an icon only while
        /// this is not null.
        /// </summary>
        private UltraCalcErrorValue lastUltraCalcErrorValue;
        /// <summary>
        /// Display text returned by the error event, used as the ErrorProvider message.
        /// </summary>
        internal string lastErrorMessage;
        private Icon lastErrorIcon;
        /// <summary>
        /// Alias captured once in the constructor; ElementName keeps returning it even if the alias
        /// on the settings changes later.
        /// </summary>
        private string lastValidAliasResolved;
        /// <summary>
        /// True while a Value set is running; the setter saves and restores it, so a nested set
        /// does not clear it early.
        /// </summary>
        private bool isInSetValue;


        // Methods
        public CalcSettingsReferenceProxy(IUltraCalcManager calcManager, Control control, CalcSettings calcSettings) : base(calcManager)
        {
            calcValue = base.Value;
            this.calcSettings = calcSettings;
            lastValidAliasResolved = this.calcSettings.AliasResolved;
        }


        // Properties
        public override string ElementName
        {
            get { return lastValidAliasResolved; }
        }

        public override UltraCalcValue Value
        {
            get
            {
                // A missing property yields an error value without reading the control;
                // VerifyPropertyExists has already raised and shown the error when the manager is
                // an UltraCalcManager.
                if (!VerifyPropertyExists())
                {
                    return new UltraCalcValue(lastUltraCalcErrorValue);
                }
                // With no formula, the control's property is the source and its current value is
                // read; with a formula, the stored result from the last set is returned unchanged.
                if (calcSettings.Formula == null || calcSettings.Formula.Length == 0)
                {
                    object propertyValue = GetPropertyValue();
                    if (calcSettings != null)
                    {
                        UltraCalcManager calcManager = calcSettings.calcManager as UltraCalcManager;
                        if (calcManager != null)
                        {
                            // A ParseValue handler that sets Handled supplies the value itself and
                            // bypasses the TreatAsType conversion.
                            ParseValueEventArgs e = new ParseValueEventArgs(calcSettings.control, propertyValue);
                            calcManager.FireEvent(CalcManagerEventIds.ParseValue, e);
                            if (e.Handled)
                            {
                                propertyValue = e.Value;
                            }
                            else
                            {
                                // A failed conversion becomes a Generic error carrying the
                                // exception message, which is shown through the error provider and
                                // returned in place of the value.
                                try
                                {
                                    propertyValue = ConvertToTreatAsType(propertyValue);
                                }
                                catch (System.Exception exception)
                                {
                                    if (calcSettings.calcManager != null)
                                    {
                                        string message = exception.Message;
                                        lastUltraCalcErrorValue = new UltraCalcErrorValue(UltraCalcErrorCode.Generic, message);
                                        FormulaCalculationErrorEventArgs args = calcSettings.calcManager.RaiseFormulaError(this, calcSettings.ErrorValue, lastUltraCalcErrorValue, GetDefaultErrorIcon());
                                        lastErrorMessage = args.ErrorDisplayText;
                                        lastErrorIcon = args.ErrorDisplayIcon;
                                        VerifyErrorProvider();
                                        return new UltraCalcValue(lastUltraCalcErrorValue);
                                    }
                                }
                            }
                        }
                    }
                    // Re-applies the stored error state to the control's error provider after the
                    // read.
                    VerifyErrorProvider();
                    return new UltraCalcValue(propertyValue);
                }
                return calcValue;
            }
            set
            {
                // Restoring the saved flag instead of writing false keeps it true when this setter
                // is entered again while an outer set is still running.
                bool wasInSetValue = isInSetValue;
                isInSetValue = true;
                try
                {
                    calcValue = value;
                    SetPropertyValue(calcValue);
                }
                finally
                {
                    isInSetValue = wasInSetValue;
                }
            }
        }

        public override object Context
        {
            get { return calcSettings.control; }
        }

        /// <summary>
        /// Created on first use, so a proxy that never shows an error allocates no provider.
        /// </summary>
        private ErrorProvider CalcErrorProvider
        {
            get
            {
                if (calcErrorProvider == null)
                {
                    calcErrorProvider = new ErrorProvider();
                }
                return calcErrorProvider;
            }
        }

        /// <summary>
        /// Lets other code check whether this proxy is currently writing a calculated value into
        /// the control.
        /// </summary>
        internal bool IsInSetValue
        {
            get { return isInSetValue; }
        }


        // Implementation
        private object GetPropertyValue()
        {
            // Reading resets the message, so stale error text is not kept once the property is
            // read again.
            lastErrorMessage = null;
            return TypeDescriptor.GetProperties(calcSettings.control)[calcSettings.PropertyName].GetValue(calcSettings.Control);
        }

        /// <summary>
        /// Writes a calculated result into the bound property. An error result is passed to the
        /// manager's error event, and the ErrorValue that event returns is written instead of the
        /// error.
        /// </summary>
        internal void SetPropertyValue(UltraCalcValue newCalcValue)
        {
            if (VerifyPropertyExists())
            {
                object original = newCalcValue.Value;
                if (original is UltraCalcErrorValue)
                {
                    lastUltraCalcErrorValue = (UltraCalcErrorValue)original;

                    FormulaCalculationErrorEventArgs args = calcSettings.calcManager.RaiseFormulaError(this, calcSettings.ErrorValue, lastUltraCalcErrorValue, GetDefaultErrorIcon());
                    lastErrorMessage = args.ErrorDisplayText;
                    lastErrorIcon = args.ErrorDisplayIcon;
                    original = args.ErrorValue;
                }
                else
                {
                    lastUltraCalcErrorValue = null;
                    // A formula syntax error keeps its message, so a valid result does not hide
                    // it.
                    if (!HasFormulaSyntaxError)
                    {
                        lastErrorMessage = null;
                    }
                }
                VerifyErrorProvider();

                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(calcSettings.control)[calcSettings.PropertyName];
                UltraCalcManager concreteCalcManager = calcSettings.calcManager as UltraCalcManager;
                if (concreteCalcManager != null)
                {
                    // FormatValue receives the value, the target property type and the raw result,
                    // and its Value replaces the value to write.
                    FormatValueEventArgs e = new FormatValueEventArgs(calcSettings.control, original, descriptor.PropertyType, newCalcValue);
                    concreteCalcManager.FireEvent(CalcManagerEventIds.FormatValue, e);
                    original = e.Value;
                }
                try
                {
                    // Properties typed object take the value as is; if that set throws, the
                    // conversions below are tried.
                    if (descriptor.PropertyType == typeof(object))
                    {
                        descriptor.SetValue(calcSettings.Control, original);
                        return;
                    }
                }
                catch
                {
                }
                object convertedValue = null;
                try
                {
                    // Next the property's TypeConverter is tried; its result is written only when
                    // it differs from the input, otherwise the following step runs.
                    if (original != null && descriptor.Converter.CanConvertFrom(original.GetType()))
                    {
                        convertedValue = descriptor.Converter.ConvertFrom(original);
                        if (!object.Equals(original, convertedValue))
                        {
                            descriptor.SetValue(calcSettings.Control, convertedValue);
                            return;
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    // Then Convert.ChangeType: a double 5.0 for an int property gives int 5, which
                    // does not equal the boxed double, so 5 is written.
                    if (original is IConvertible)
                    {
                        convertedValue = Convert.ChangeType(original, descriptor.PropertyType);
                        if (!object.Equals(original, convertedValue))
                        {
                            descriptor.SetValue(calcSettings.Control, convertedValue);
                            return;
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    // The last step writes the value unconverted. A failure in any step is
                    // ignored: that step leaves the property unchanged and the next step is tried.
                    if (descriptor.PropertyType != typeof(object))
                    {
                        descriptor.SetValue(calcSettings.Control, original);
                    }
                }
                catch
                {
                }
            }
        }

        internal void VerifyErrorProvider()
        {
            // The marker is cleared when alignment is None, when there is no error, or when the
            // error event returned no icon.
            bool alignmentIsNone = calcSettings.ErrorIconAlignmentResolved == CalcErrorIconAlignment.None;
            bool hasError = lastUltraCalcErrorValue != null;
            if (alignmentIsNone || !hasError || lastErrorIcon == null)
            {
                ClearErrorProvider();
            }
            else
            {
                // MiddleRight is used for any alignment value not matched below.
                ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight;
                switch (calcSettings.ErrorIconAlignmentResolved)
                {
                    case CalcErrorIconAlignment.BottomLeft:
                        iconAlignment = ErrorIconAlignment.BottomLeft;
                        break;

                    case CalcErrorIconAlignment.BottomRight:
                        iconAlignment = ErrorIconAlignment.BottomRight;
                        break;

                    case CalcErrorIconAlignment.MiddleLeft:
                        iconAlignment = ErrorIconAlignment.MiddleLeft;
                        break;

                    case CalcErrorIconAlignment.MiddleRight:
                        iconAlignment = ErrorIconAlignment.MiddleRight;
                        break;

                    case CalcErrorIconAlignment.TopLeft:
                        iconAlignment = ErrorIconAlignment.TopLeft;
                        break;

                    case CalcErrorIconAlignment.TopRight:
                        iconAlignment = ErrorIconAlignment.TopRight;
                        break;
                }
                // The icon is reassigned only when it differs from the one already set.
                if ((calcSettings.calcManager is UltraCalcManager) && (CalcErrorProvider.Icon != lastErrorIcon))
                {
                    CalcErrorProvider.Icon = lastErrorIcon;
                }
                CalcErrorProvider.SetIconAlignment(calcSettings.control, iconAlignment);
                CalcErrorProvider.SetError(calcSettings.control, lastErrorMessage);
            }
        }

        private void ClearErrorProvider()
        {
            if (calcErrorProvider != null)
            {
                calcErrorProvider.SetError(calcSettings.control, null);
            }
        }

        private Icon GetDefaultErrorIcon()
        {
            Icon errorIcon = null;
            if (((calcSettings != null) && (calcSettings.calcManager != null)) && (calcSettings.calcManager is UltraCalcManager))
            {
                errorIcon = ((UltraCalcManager)calcSettings.calcManager).ErrorIcon;
            }
            return errorIcon;
        }

        private bool VerifyPropertyExists()
        {
            if (calcSettings.DoesPropertyExist(calcSettings.PropertyName))
            {
                return true;
            }
            // Only a concrete UltraCalcManager gets the error raised and shown; with other
            // managers the method just returns false.
            if (calcSettings.calcManager is UltraCalcManager)
            {
                string s = SR.GetString("CalcSettingsPropertyName_Not_Set");
                lastUltraCalcErrorValue = new UltraCalcErrorValue(UltraCalcErrorCode.Generic, s);
                FormulaCalculationErrorEventArgs args = calcSettings.calcManager.RaiseFormulaError(this, calcSettings.ErrorValue, lastUltraCalcErrorValue, GetDefaultErrorIcon());
                lastErrorMessage = args.ErrorDisplayText;
                lastErrorIcon = args.ErrorDisplayIcon;
                VerifyErrorProvider();
            }
            return false;
        }
        
        #region ConvertToTreatAsType
        private object ConvertToTreatAsType( object originalValue )
        {
            Type typeToChangeTo = calcSettings.TreatAsType;	

            // A null TreatAsType, a TreatAsType of object, or a value already of that type leaves
            // the value untouched.
            if( null == typeToChangeTo || 
                typeof( object ) == typeToChangeTo || 
                originalValue.GetType() == typeToChangeTo ) 
                return originalValue;

            // The conversion uses the current culture, so converting a string such as "1.5" to
            // double follows that culture's decimal separator. Exceptions reach the catch in the
            // Value getter.
            object result = Convert.ChangeType( originalValue, 
                typeToChangeTo, CultureInfo.CurrentCulture );

            return result;
        }
        #endregion //ConvertToTreatAsType

        #region Dispose
        /// <summary>
        /// Removes the control's error marker before disposing the provider; nulling the field lets
        /// CalcErrorProvider create a fresh one if an error is shown later.
        /// </summary>
        public void Dispose()
        {
            if (calcErrorProvider != null)
            {
                ClearErrorProvider();
                calcErrorProvider.Dispose();
                calcErrorProvider = null;
            }
        }
        #endregion // Dispose
    }
}
