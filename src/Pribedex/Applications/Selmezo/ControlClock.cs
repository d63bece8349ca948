/*
 * Shows the current time as either an analog gauge or a digital segmented gauge, choosing between
 * them from ProgramSettings.ClockType. A one-second timer refreshes whichever face that setting
 * names. The toolbar state buttons save a new type and then swap the gauges' visibility. Each
 * visibility change raises ClockTypeChanged and redraws the newly shown face at once, so it is not
 * stale until the next tick. The "Color" picker, visible only with the digital face, recolors its
 * digits and saves the color. The update code reaches gauges, scales and markers by index, so it
 * depends on the order InitializeComponent adds them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo {
    /// <summary>
    /// Summary description for ControlClock.
    /// </summary>
    public partial class ControlClock : LocalizableControl
    {
        public ControlClock()
        {
            InitializeComponent();
        }

        protected override void InitializeStrings()
        {
            // If SR is not initialized, the captions are left as they are.
            if ( SR.IsInitialized ) {
                this.m_analogClockTool.SharedProps.Caption = SR.GetString( "ANALOG_CLOCK" );
                this.m_digitalClockTool.SharedProps.Caption = SR.GetString( "DIGITAL_CLOCK" );
            }
        }   // InitializeStrings

        /// <summary>
        /// Show the analog clock and hide the digital clock
        /// </summary>
        public void ShowAnalogClock()
        {
            // Setting Visible fires the gauges' VisibleChanged handlers, which raise
            // ClockTypeChanged and refresh the face. This method does not change
            // ProgramSettings.ClockType itself.
            try {
                this.m_analogClockTool.Checked = true;
                this.ultraGaugeClockAnalog.Visible = true;
                this.ultraGaugeClockDigital.Visible = false;
                // The color picker only affects the digital gauge, so it is hidden while the
                // analog face shows.
                this.ultraToolbarsManager.Tools[ "Color" ].SharedProps.Visible = false;
            } catch ( Exception ex ) { 
                ErrorHandler.DisplayError( ex );
            }
        }   // ShowAnalogClock

        /// <summary>
        /// Show the digital clock and hide the analog clock
        /// </summary>
        public void ShowDigitalClock()
        {
            try {
                this.m_digitalClockTool.Checked = true;
                this.ultraGaugeClockAnalog.Visible = false;
                this.ultraGaugeClockDigital.Visible = true;
                this.ultraToolbarsManager.Tools[ "Color" ].SharedProps.Visible = true;
            } catch(Exception ex) {
                ErrorHandler.DisplayError(ex);
            }
        }// ShowDigitalClock

        /// <summary>
        /// Update the analog clock gauge
        /// </summary>
        private void UpdateAnalogClock()
        {
            try {
                DateTime now = DateTime.Now;
                Infragistics.UltraGauge.Resources.RadialGauge radialGauge
                    = ( Infragistics.UltraGauge.Resources.RadialGauge )this.ultraGaugeClockAnalog.Gauges[0];
                // Scales 0, 1 and 2 are the scales keyed "hour", "minute" and "second" in
                // InitializeComponent, each with one needle.
                Infragistics.UltraGauge.Resources.RadialGaugeMarker hourMarker    // hour needle
                    = radialGauge.Scales[ 0 ].Markers[ 0 ];
                Infragistics.UltraGauge.Resources.RadialGaugeMarker minuteMarker  // minute needle
                    = radialGauge.Scales[ 1 ].Markers[ 0 ];
                Infragistics.UltraGauge.Resources.RadialGaugeMarker secondMarker  // second needle
                    = radialGauge.Scales[ 2 ].Markers[ 0 ];

                // Hour needle
                double timeOfDay = now.TimeOfDay.TotalSeconds / 3600.0d;
                // Worked example at 14:30:45: TotalSeconds 52245 / 3600 = 14.5125 hours, remainder
                // 0.5125. The hour needle gets 14.5125 as is, on an axis that ends at 12.
                double nearestHour = Math.Truncate( timeOfDay );
                double remainder = timeOfDay - nearestHour;
                hourMarker.Value = timeOfDay;
                // Minute needle
                double minutes = remainder * 60.0d;
                minuteMarker.Value = minutes;
                // Continuing the example: minutes = 0.5125 * 60 = 30.75, so the minute needle
                // moves smoothly. The remainder is 0.75, so the second needle gets Floor(45.0) =
                // 45 and steps in whole seconds.
                double nearestMinute = Math.Truncate( minutes );
                remainder = ( minutes - nearestMinute );
                // Second needle
                secondMarker.Value = Math.Floor( remainder * 60.0d );
            } catch ( Exception ex ) {
                // The exception is logged, then rethrown to the caller. The timer handler and the
                // VisibleChanged handler each catch it.
                ErrorHandler.StackError( ex );  // so it gets logged.
                throw; // Timer swallows my exception. This lets me see what's going on.
            }
        }   // UpdateAnalogClock

        /// <summary>
        /// Update the digital clock gauge
        /// </summary>
        private void UpdateDigitalClock()
        {
            try {
                // Get the time in the user's preferred format.
                string timeText = Utilities.GetShortTimeString( DateTime.Now );
                Infragistics.UltraGauge.Resources.SegmentedDigitalGauge digitalGauge
                    = ( Infragistics.UltraGauge.Resources.SegmentedDigitalGauge )this.ultraGaugeClockDigital.Gauges[1];
                // The digit count follows the formatted string. For example, "11:28 PM" has 8
                // characters, while the designer sets Digits to 7.
                if ( digitalGauge.Digits != timeText.Length ) {
                    // This is normally not necessary. I did it because on
                    // Win98 for revision 1716 the clock was showing only part
                    // of the time whenever AM/PM was displayed.
                    digitalGauge.Digits = timeText.Length;
                }
                // Only a changed string is assigned, so most ticks leave the gauge text untouched.
                if ( digitalGauge.Text != timeText ) { // avoid resetting the text needlessly.
                    digitalGauge.Text = timeText;
                }
            } catch ( Exception ex ) {
                ErrorHandler.StackError( ex );  // so it gets logged.
                throw; // Timer swallows my exception. This lets me see what's going on.
            }
        }   // UpdateDigitalClock

        private void timerSecond_Tick( object sender, System.EventArgs e )
        {
            try {
                // Any ClockType other than ANALOG or DIGITAL leaves both faces un-updated.
                if ( ProgramSettings.ClockType == ClockType.ANALOG ) {
                    UpdateAnalogClock();
                } else if ( ProgramSettings.ClockType == ClockType.DIGITAL ) {
                    UpdateDigitalClock();
                }
            } catch { }
        }   // timerSecond_Tick

        private void ultraToolbarsManager_ToolClick( object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e )
        {
            try {
                // The setting is saved before the Show call. That way, ClockTypeChanged
                // subscribers reading AnalogClockDisplayed or DigitalClockDisplayed during the
                // visibility events see the new type.
                switch (e.Tool.Key) {
                    case "Analog Clock":
                        ProgramSettings.ClockType = ClockType.ANALOG;
                        this.ShowAnalogClock();
                        break;
                    case "Digital Clock":
                        ProgramSettings.ClockType = ClockType.DIGITAL;
                        this.ShowDigitalClock();
                        break;
                }
            }   catch(Exception ex) {
                ErrorHandler.DisplayError(ex);
            }
        }   // ultraToolbarsManager_ToolClick

        private void ultraGaugeClockAnalog_VisibleChanged( object sender, System.EventArgs e )
        {
            try {
                // This runs on both show and hide, so one swap between faces can raise
                // ClockTypeChanged once per gauge. The event args passed are null.
                if ( this.ClockTypeChanged != null ) {
                    this.ClockTypeChanged( this, null );
                }
                if ( ultraGaugeClockAnalog.Visible ) {
                    UpdateAnalogClock();
                }
            } catch ( Exception ex ) {
                ErrorHandler.DisplayError( ex );
            }
        }   // ultraGaugeClockAnalog_VisibleChanged

        private void ultraGaugeClockDigital_VisibleChanged( object sender, System.EventArgs e )
        {
            try {
                if ( this.ClockTypeChanged != null ) {
                    this.ClockTypeChanged( this, null );
                }
                if ( ultraGaugeClockDigital.Visible ) {
                    UpdateDigitalClock();
                }
            } catch ( Exception ex ) {
                ErrorHandler.DisplayError( ex );
            }
        }   // ultraGaugeClockDigital_VisibleChanged

        /// <summary>
        /// Initialize the clock by showing the chosen clock (digital vs analog)
        /// </summary>
        private void ControlClock_Load( object sender, System.EventArgs e )
        {
            try {
                // Load sets gauge visibility only; it does not touch the tools' Checked state or
                // the Color tool's visibility. An unrecognized ClockType hides both faces.
                if ( ProgramSettings.ClockType == ClockType.ANALOG ) {
                    this.ultraGaugeClockAnalog.Visible = true;
                    this.ultraGaugeClockDigital.Visible = false;
                } else if ( ProgramSettings.ClockType == ClockType.DIGITAL ) {
                    this.ultraGaugeClockAnalog.Visible = false;
                    this.ultraGaugeClockDigital.Visible = true;
                } else {
                    this.ultraGaugeClockAnalog.Visible = false;
                    this.ultraGaugeClockDigital.Visible = false;
                }
            }   catch ( Exception ex ) {
                // The exception is logged and then rethrown out of the Load handler.
                ErrorHandler.StackError( ex ); // so it gets logged.
                throw; // This allows me to test the error handling.
            }
        }   // ControlClock_Load

        private void ControlClock_Resize( object sender, System.EventArgs e )
        {
            try {
                // The digital face is half as tall as the control is wide, capped at the control's
                // height. Example: Width 331 gives 165.5, which Convert.ToInt32 rounds to the even
                // 166. That is under Height 287, so Top = 287 - 166 = 121.
                int clockFaceHeight = Convert.ToInt32( (double)( 0.5 ) * this.Width );
                if ( clockFaceHeight > this.Height ) {
                    clockFaceHeight = this.Height;
                }
                ultraGaugeClockDigital.Height = clockFaceHeight;
                ultraGaugeClockDigital.Width = this.Width;
                // This bottom-aligns the digital face.
                ultraGaugeClockDigital.Top = this.Height - clockFaceHeight;
                ultraGaugeClockDigital.Left = 0;
            } catch ( Exception ) {
            }
        }   // ControlClock_Resize

        /// <summary>
        /// Update the digital clock color
        /// </summary>
        /// <param name="color">System.Drawing.Color</param>
        private void UpdateDigitalClockColor( Color color )
        {
            // Index 1 is the segmented digital gauge; index 0 is the linear background gauge. The
            // cast matches the SimpleGradientBrushElement font brush set in InitializeComponent.
            Infragistics.UltraGauge.Resources.DigitalGauge gauge = ( Infragistics.UltraGauge.Resources.DigitalGauge )this.ultraGaugeClockDigital.Gauges[1];
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement fontBrush = ( Infragistics.UltraGauge.Resources.SimpleGradientBrushElement )gauge.FontBrushElement;
            // Only EndColor is compared, so choosing the current color neither repaints nor
            // rewrites the setting.
            if ( fontBrush.EndColor != color ) {
                // Update gauge color
                fontBrush.EndColor = color;
                // StartColor is derived from the chosen color via AdjustBrightness with factor
                // 0.7. This gives the digits a vertical gradient between the two colors.
                fontBrush.StartColor = Pribedex.Applications.Selmezo.Utilities.AdjustBrightness( color, 0.7f );
                // The brush is changed in place, so the gauge is invalidated to force a repaint.
                ultraGaugeClockDigital.Invalidate();
                // Save setting
                ProgramSettings.DigitalClockColor = color;
            }
        }   // UpdateDigitalClockColor

        private void ultraToolbarsManager_ToolValueChanged( object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e )
        {
            try {
                // Every other tool whose value changes is ignored. Both the menu instance and the
                // root picker tool use the key "Color".
                if ( e.Tool.Key == "Color" ) {
                    Infragistics.Win.UltraWinToolbars.PopupColorPickerTool clockColorTool
                        = ( Infragistics.Win.UltraWinToolbars.PopupColorPickerTool )e.Tool;
                    this.UpdateDigitalClockColor( clockColorTool.SelectedColor );
                }
            } catch ( Exception ex ) {
                ErrorHandler.DisplayError( ex );
            }
        }   // ultraToolbarsManager_ToolValueChanged
    }  // ControlClock
}
