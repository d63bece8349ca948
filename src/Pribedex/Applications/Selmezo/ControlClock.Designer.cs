using Infragistics.UltraGauge.Resources;
using Infragistics.Win.Misc;

namespace Pribedex.Applications.Selmezo {
    partial class ControlClock {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }

            // Detach event handlers if the objects are not disposed.
            ultraGaugeClockDigital.VisibleChanged -= new System.EventHandler(this.ultraGaugeClockDigital_VisibleChanged);
            ultraGaugeClockAnalog.VisibleChanged -= new System.EventHandler(this.ultraGaugeClockAnalog_VisibleChanged);
            ultraToolbarsManager.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            ultraToolbarsManager.ToolValueChanged -= new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.ultraToolbarsManager_ToolValueChanged);
            timerSecond.Tick -= new System.EventHandler(this.timerSecond_Tick);
            this.Load -= new System.EventHandler(this.ControlClock_Load);
            this.Resize -= new System.EventHandler(this.ControlClock_Resize);

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            Infragistics.UltraGauge.Resources.LinearGauge linearGauge1 = new Infragistics.UltraGauge.Resources.LinearGauge();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup1 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement4 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement6 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement7 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SegmentedDigitalGauge segmentedDigitalGauge1 = new Infragistics.UltraGauge.Resources.SegmentedDigitalGauge();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement5 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.RadialGauge radialGauge1 = new Infragistics.UltraGauge.Resources.RadialGauge();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup2 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement1 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ControlClock ) );
            Infragistics.UltraGauge.Resources.ColorStop colorStop1 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop2 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop3 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement2 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop4 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop5 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop6 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop7 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop8 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement1 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup3 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement3 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop9 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop10 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop11 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop12 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale1 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis1 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement2 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement1 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle13 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement2 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement3 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement4 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement5 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale2 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis2 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle14 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement3 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement6 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale3 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis3 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle15 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement4 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop13 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop14 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop15 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop16 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement8 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement9 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement10 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet( "ClockStyle" );
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool( "Analog Clock", "ClockStyle" );
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool( "Digital Clock", "ClockStyle" );
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool( "ContextMenuClock" );
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool( "Analog Clock", "ClockStyle" );
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool( "Digital Clock", "ClockStyle" );
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool popupColorPickerTool1 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool( "Color" );
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool popupColorPickerTool2 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool( "Color" );
            this.timerSecond = new System.Windows.Forms.Timer( this.components );
            this.ultraGroupBoxClock = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGaugeClockDigital = new Pribedex.Applications.Selmezo.ControlGauge();
            this.ultraGaugeClockAnalog = new Pribedex.Applications.Selmezo.ControlGauge();
            this._ControlClock_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager( this.components );
            this._ControlClock_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlClock_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlClock_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ( ( System.ComponentModel.ISupportInitialize )( this.ultraGroupBoxClock ) ).BeginInit();
            this.ultraGroupBoxClock.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.ultraToolbarsManager ) ).BeginInit();
            this.SuspendLayout();
            // 
            // timerSecond
            // 
            this.timerSecond.Enabled = true;
            this.timerSecond.Interval = 1000;
            this.timerSecond.Tick += new System.EventHandler( this.timerSecond_Tick );
            // 
            // ultraGroupBoxClock
            // 
            this.ultraToolbarsManager.SetContextMenuUltra( this.ultraGroupBoxClock, "ContextMenuClock" );
            this.ultraGroupBoxClock.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ultraGroupBoxClock.Controls.Add( this.ultraGaugeClockDigital );
            this.ultraGroupBoxClock.Controls.Add( this.ultraGaugeClockAnalog );
            this.ultraGroupBoxClock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxClock.Location = new System.Drawing.Point( 0, 25 );
            this.ultraGroupBoxClock.Name = "ultraGroupBoxClock";
            this.ultraGroupBoxClock.Size = new System.Drawing.Size( 331, 262 );
            this.ultraGroupBoxClock.TabIndex = 2;
            // 
            // ultraGaugeClockDigital
            // 
            this.ultraGaugeClockDigital.BackColor = System.Drawing.Color.Transparent;
            simpleGradientBrushElement4.EndColor = System.Drawing.Color.DimGray;
            simpleGradientBrushElement4.StartColor = System.Drawing.Color.Black;
            simpleGradientBrushElement6.EndColor = System.Drawing.Color.Black;
            simpleGradientBrushElement6.RelativeBounds = new System.Drawing.Rectangle( 1, 4, 98, 92 );
            simpleGradientBrushElement6.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            simpleGradientBrushElement6.StartColor = System.Drawing.Color.Black;
            simpleGradientBrushElement7.EndColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 30 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) );
            simpleGradientBrushElement7.RelativeBounds = new System.Drawing.Rectangle( 0, 4, 100, 50 );
            simpleGradientBrushElement7.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            simpleGradientBrushElement7.StartColor = System.Drawing.Color.DimGray;
            brushElementGroup1.BrushElements.Add( simpleGradientBrushElement4 );
            brushElementGroup1.BrushElements.Add( simpleGradientBrushElement6 );
            brushElementGroup1.BrushElements.Add( simpleGradientBrushElement7 );
            linearGauge1.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            brushElementGroup1} );
            linearGauge1.CornerExtent = 12D;
            linearGauge1.Margin = new Infragistics.UltraGauge.Resources.Margin( 2D, 10D, 2D, 10D, Infragistics.UltraGauge.Resources.Measure.Pixels );
            segmentedDigitalGauge1.Digits = 7;
            segmentedDigitalGauge1.DigitSpacing = 8D;
            simpleGradientBrushElement5.EndColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 82 ) ) ) ), ( ( int )( ( ( byte )( 38 ) ) ) ) );
            simpleGradientBrushElement5.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.Vertical;
            simpleGradientBrushElement5.StartColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 17 ) ) ) ), ( ( int )( ( ( byte )( 17 ) ) ) ) );
            segmentedDigitalGauge1.FontBrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            simpleGradientBrushElement5} );
            segmentedDigitalGauge1.Margin = new Infragistics.UltraGauge.Resources.Margin( 5D, 28D, 5D, 28D, Infragistics.UltraGauge.Resources.Measure.Percent );
            segmentedDigitalGauge1.Mode = Infragistics.UltraGauge.Resources.SegmentMode.SevenSegmentBold;
            segmentedDigitalGauge1.Text = "11:28 PM";
            this.ultraGaugeClockDigital.Gauges.AddRange( new Infragistics.UltraGauge.Resources.Gauge[] {
            linearGauge1,
            segmentedDigitalGauge1} );
            this.ultraGaugeClockDigital.Location = new System.Drawing.Point( 0, 0 );
            this.ultraGaugeClockDigital.Name = "ultraGaugeClockDigital";
            this.ultraGaugeClockDigital.Size = new System.Drawing.Size( 331, 144 );
            this.ultraGaugeClockDigital.TabIndex = 1;
            this.ultraGaugeClockDigital.Visible = false;
            this.ultraGaugeClockDigital.VisibleChanged += new System.EventHandler( this.ultraGaugeClockDigital_VisibleChanged );
            // 
            // ultraGaugeClockAnalog
            // 
            this.ultraGaugeClockAnalog.BackColor = System.Drawing.Color.Transparent;
            this.ultraGaugeClockAnalog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGaugeClockAnalog.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            multiStopRadialGradientBrushElement1.CenterPoint = ( ( System.Drawing.PointF )( resources.GetObject( "multiStopRadialGradientBrushElement1.CenterPoint" ) ) );
            colorStop1.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 240 ) ) ) ), ( ( int )( ( ( byte )( 240 ) ) ) ), ( ( int )( ( ( byte )( 240 ) ) ) ) );
            colorStop2.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 195 ) ) ) ), ( ( int )( ( ( byte )( 195 ) ) ) ), ( ( int )( ( ( byte )( 195 ) ) ) ) );
            colorStop2.Stop = 0.3413793F;
            colorStop3.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 195 ) ) ) ), ( ( int )( ( ( byte )( 195 ) ) ) ), ( ( int )( ( ( byte )( 195 ) ) ) ) );
            colorStop3.Stop = 1F;
            multiStopRadialGradientBrushElement1.ColorStops.Add( colorStop1 );
            multiStopRadialGradientBrushElement1.ColorStops.Add( colorStop2 );
            multiStopRadialGradientBrushElement1.ColorStops.Add( colorStop3 );
            multiStopRadialGradientBrushElement1.FocusScales = ( ( System.Drawing.PointF )( resources.GetObject( "multiStopRadialGradientBrushElement1.FocusScales" ) ) );
            multiStopRadialGradientBrushElement2.CenterPoint = ( ( System.Drawing.PointF )( resources.GetObject( "multiStopRadialGradientBrushElement2.CenterPoint" ) ) );
            colorStop4.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 210 ) ) ) ), ( ( int )( ( ( byte )( 210 ) ) ) ), ( ( int )( ( ( byte )( 210 ) ) ) ) );
            colorStop5.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 225 ) ) ) ), ( ( int )( ( ( byte )( 225 ) ) ) ), ( ( int )( ( ( byte )( 225 ) ) ) ) );
            colorStop5.Stop = 0.03989592F;
            colorStop6.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 240 ) ) ) ), ( ( int )( ( ( byte )( 240 ) ) ) ), ( ( int )( ( ( byte )( 240 ) ) ) ) );
            colorStop6.Stop = 0.05030356F;
            colorStop7.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 240 ) ) ) ), ( ( int )( ( ( byte )( 240 ) ) ) ), ( ( int )( ( ( byte )( 240 ) ) ) ) );
            colorStop7.Stop = 0.1006071F;
            colorStop8.Color = System.Drawing.Color.White;
            colorStop8.Stop = 1F;
            multiStopRadialGradientBrushElement2.ColorStops.Add( colorStop4 );
            multiStopRadialGradientBrushElement2.ColorStops.Add( colorStop5 );
            multiStopRadialGradientBrushElement2.ColorStops.Add( colorStop6 );
            multiStopRadialGradientBrushElement2.ColorStops.Add( colorStop7 );
            multiStopRadialGradientBrushElement2.ColorStops.Add( colorStop8 );
            multiStopRadialGradientBrushElement2.FocusScales = ( ( System.Drawing.PointF )( resources.GetObject( "multiStopRadialGradientBrushElement2.FocusScales" ) ) );
            multiStopRadialGradientBrushElement2.RelativeBounds = new System.Drawing.Rectangle( 4, 4, 93, 93 );
            multiStopRadialGradientBrushElement2.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            brushElementGroup2.BrushElements.Add( multiStopRadialGradientBrushElement1 );
            brushElementGroup2.BrushElements.Add( multiStopRadialGradientBrushElement2 );
            solidFillBrushElement1.Color = System.Drawing.Color.Silver;
            multiStopRadialGradientBrushElement3.CenterPoint = ( ( System.Drawing.PointF )( resources.GetObject( "multiStopRadialGradientBrushElement3.CenterPoint" ) ) );
            colorStop9.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 50 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) );
            colorStop10.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 150 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) );
            colorStop10.Stop = 0.3310345F;
            colorStop11.Color = System.Drawing.Color.Transparent;
            colorStop11.Stop = 0.3359606F;
            colorStop12.Color = System.Drawing.Color.Transparent;
            colorStop12.Stop = 1F;
            multiStopRadialGradientBrushElement3.ColorStops.Add( colorStop9 );
            multiStopRadialGradientBrushElement3.ColorStops.Add( colorStop10 );
            multiStopRadialGradientBrushElement3.ColorStops.Add( colorStop11 );
            multiStopRadialGradientBrushElement3.ColorStops.Add( colorStop12 );
            multiStopRadialGradientBrushElement3.FocusScales = ( ( System.Drawing.PointF )( resources.GetObject( "multiStopRadialGradientBrushElement3.FocusScales" ) ) );
            brushElementGroup3.BrushElements.Add( multiStopRadialGradientBrushElement3 );
            numericAxis1.EndValue = 12D;
            radialGaugeScale1.Axes.AddRange( new Infragistics.UltraGauge.Resources.Axis[] {
            numericAxis1} );
            radialGaugeScale1.EndAngle = 630D;
            radialGaugeScale1.Key = "hour";
            solidFillBrushElement2.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 64 ) ) ) ), ( ( int )( ( ( byte )( 64 ) ) ) ), ( ( int )( ( ( byte )( 64 ) ) ) ) );
            radialGaugeScale1.Labels.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            solidFillBrushElement2} );
            radialGaugeScale1.Labels.Extent = 65D;
            radialGaugeScale1.Labels.Font = new System.Drawing.Font( "Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            radialGaugeScale1.Labels.Orientation = Infragistics.UltraGauge.Resources.RadialLabelOrientation.Outside;
            radialGaugeScale1.Labels.PostInitial = 1D;
            radialGaugeScale1.Labels.SpanMaximum = 16D;
            simpleGradientBrushElement1.EndColor = System.Drawing.Color.DimGray;
            simpleGradientBrushElement1.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.Vertical;
            simpleGradientBrushElement1.StartColor = System.Drawing.Color.DarkGray;
            radialGaugeScale1.MajorTickmarks.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            simpleGradientBrushElement1} );
            radialGaugeScale1.MajorTickmarks.EndExtent = 85D;
            radialGaugeScale1.MajorTickmarks.EndWidth = 5;
            radialGaugeScale1.MajorTickmarks.StartExtent = 78D;
            radialGaugeNeedle13.Anchor.Radius = 5D;
            radialGaugeNeedle13.BackAnchor.Radius = 5D;
            simpleGradientBrushElement2.EndColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 116 ) ) ) ), ( ( int )( ( ( byte )( 201 ) ) ) ) );
            simpleGradientBrushElement2.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.Vertical;
            simpleGradientBrushElement2.StartColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 116 ) ) ) ), ( ( int )( ( ( byte )( 201 ) ) ) ) );
            radialGaugeNeedle13.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            simpleGradientBrushElement2} );
            radialGaugeNeedle13.EndExtent = 55D;
            radialGaugeNeedle13.EndWidth = 1D;
            radialGaugeNeedle13.MidExtent = 0D;
            radialGaugeNeedle13.MidWidth = 4D;
            radialGaugeNeedle13.StartWidth = 4D;
            solidFillBrushElement3.Color = System.Drawing.Color.Silver;
            radialGaugeNeedle13.StrokeElement.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            solidFillBrushElement3} );
            radialGaugeNeedle13.Value = 7;
            radialGaugeScale1.Markers.AddRange( new Infragistics.UltraGauge.Resources.RadialGaugeMarker[] {
            radialGaugeNeedle13} );
            solidFillBrushElement4.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 240 ) ) ) ), ( ( int )( ( ( byte )( 240 ) ) ) ), ( ( int )( ( ( byte )( 240 ) ) ) ) );
            radialGaugeScale1.MinorTickmarks.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            solidFillBrushElement4} );
            radialGaugeScale1.MinorTickmarks.EndExtent = 83D;
            radialGaugeScale1.MinorTickmarks.EndWidth = 1;
            radialGaugeScale1.MinorTickmarks.Frequency = 0.2D;
            radialGaugeScale1.MinorTickmarks.StartExtent = 81D;
            solidFillBrushElement5.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 135 ) ) ) ), ( ( int )( ( ( byte )( 135 ) ) ) ), ( ( int )( ( ( byte )( 135 ) ) ) ) );
            radialGaugeScale1.MinorTickmarks.StrokeElement.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            solidFillBrushElement5} );
            radialGaugeScale1.StartAngle = 270D;
            numericAxis2.EndValue = 60D;
            numericAxis2.TickmarkInterval = 0.5D;
            radialGaugeScale2.Axes.AddRange( new Infragistics.UltraGauge.Resources.Axis[] {
            numericAxis2} );
            radialGaugeScale2.EndAngle = 630D;
            radialGaugeScale2.Key = "minute";
            radialGaugeNeedle14.Anchor.Radius = 5D;
            radialGaugeNeedle14.BackAnchor.Radius = 5D;
            simpleGradientBrushElement3.EndColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 116 ) ) ) ), ( ( int )( ( ( byte )( 201 ) ) ) ) );
            simpleGradientBrushElement3.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.Vertical;
            simpleGradientBrushElement3.StartColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 116 ) ) ) ), ( ( int )( ( ( byte )( 201 ) ) ) ) );
            radialGaugeNeedle14.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            simpleGradientBrushElement3} );
            radialGaugeNeedle14.EndExtent = 76D;
            radialGaugeNeedle14.MidExtent = 0D;
            radialGaugeNeedle14.MidWidth = 3D;
            radialGaugeNeedle14.StartWidth = 3D;
            solidFillBrushElement6.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            radialGaugeNeedle14.StrokeElement.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            solidFillBrushElement6} );
            radialGaugeNeedle14.Value = 3.69439097034708D;
            radialGaugeNeedle14.WidthMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            radialGaugeScale2.Markers.AddRange( new Infragistics.UltraGauge.Resources.RadialGaugeMarker[] {
            radialGaugeNeedle14} );
            radialGaugeScale2.StartAngle = 270D;
            numericAxis3.EndValue = 60D;
            radialGaugeScale3.Axes.AddRange( new Infragistics.UltraGauge.Resources.Axis[] {
            numericAxis3} );
            radialGaugeScale3.EndAngle = 630D;
            radialGaugeScale3.Key = "second";
            multiStopRadialGradientBrushElement4.CenterPoint = ( ( System.Drawing.PointF )( resources.GetObject( "multiStopRadialGradientBrushElement4.CenterPoint" ) ) );
            colorStop13.Color = System.Drawing.Color.White;
            colorStop14.Color = System.Drawing.Color.White;
            colorStop14.Stop = 0.7700534F;
            colorStop15.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 222 ) ) ) ), ( ( int )( ( ( byte )( 92 ) ) ) ) );
            colorStop15.Stop = 0.7754011F;
            colorStop16.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 193 ) ) ) ), ( ( int )( ( ( byte )( 168 ) ) ) ), ( ( int )( ( ( byte )( 34 ) ) ) ) );
            colorStop16.Stop = 1F;
            multiStopRadialGradientBrushElement4.ColorStops.Add( colorStop13 );
            multiStopRadialGradientBrushElement4.ColorStops.Add( colorStop14 );
            multiStopRadialGradientBrushElement4.ColorStops.Add( colorStop15 );
            multiStopRadialGradientBrushElement4.ColorStops.Add( colorStop16 );
            multiStopRadialGradientBrushElement4.FocusScales = ( ( System.Drawing.PointF )( resources.GetObject( "multiStopRadialGradientBrushElement4.FocusScales" ) ) );
            radialGaugeNeedle15.Anchor.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            multiStopRadialGradientBrushElement4} );
            radialGaugeNeedle15.Anchor.Radius = 5D;
            radialGaugeNeedle15.Anchor.RadiusMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            solidFillBrushElement8.Color = System.Drawing.Color.DimGray;
            radialGaugeNeedle15.Anchor.StrokeElement.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            solidFillBrushElement8} );
            radialGaugeNeedle15.Anchor.StrokeElement.Thickness = 2D;
            radialGaugeNeedle15.BackAnchor.Radius = 5D;
            solidFillBrushElement9.Color = System.Drawing.Color.DarkRed;
            radialGaugeNeedle15.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            solidFillBrushElement9} );
            radialGaugeNeedle15.EndExtent = 78D;
            radialGaugeNeedle15.EndWidth = 1D;
            radialGaugeNeedle15.MidExtent = 0D;
            radialGaugeNeedle15.MidWidth = 1D;
            radialGaugeNeedle15.StartExtent = -20D;
            radialGaugeNeedle15.StartWidth = 1D;
            solidFillBrushElement10.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 83 ) ) ) ), ( ( int )( ( ( byte )( 83 ) ) ) ), ( ( int )( ( ( byte )( 83 ) ) ) ) );
            radialGaugeNeedle15.StrokeElement.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            solidFillBrushElement10} );
            radialGaugeNeedle15.StrokeElement.Thickness = 2D;
            radialGaugeNeedle15.Value = 2;
            radialGaugeScale3.Markers.AddRange( new Infragistics.UltraGauge.Resources.RadialGaugeMarker[] {
            radialGaugeNeedle15} );
            radialGaugeScale3.StartAngle = 270D;
            radialGauge1.Dial.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            brushElementGroup2} );
            radialGauge1.Dial.StrokeElement.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            solidFillBrushElement1} );
            radialGauge1.OverDial.BrushElements.AddRange( new Infragistics.UltraGauge.Resources.BrushElement[] {
            brushElementGroup3} );
            radialGauge1.Scales.AddRange( new Infragistics.UltraGauge.Resources.GaugeScale[] {
            radialGaugeScale1,
            radialGaugeScale2,
            radialGaugeScale3} );
            this.ultraGaugeClockAnalog.Gauges.Add( radialGauge1 );
            this.ultraGaugeClockAnalog.Location = new System.Drawing.Point( 1, 0 );
            this.ultraGaugeClockAnalog.Name = "ultraGaugeClockAnalog";
            this.ultraGaugeClockAnalog.Size = new System.Drawing.Size( 329, 261 );
            this.ultraGaugeClockAnalog.TabIndex = 0;
            this.ultraGaugeClockAnalog.VisibleChanged += new System.EventHandler( this.ultraGaugeClockAnalog_VisibleChanged );
            // 
            // _ControlClock_Toolbars_Dock_Area_Left
            // 
            this._ControlClock_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlClock_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ControlClock_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ControlClock_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlClock_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point( 0, 25 );
            this._ControlClock_Toolbars_Dock_Area_Left.Name = "_ControlClock_Toolbars_Dock_Area_Left";
            this._ControlClock_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size( 0, 262 );
            this._ControlClock_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size( 24, 24 );
            optionSet1.AllowAllUp = false;
            this.ultraToolbarsManager.OptionSets.Add( optionSet1 );
            this.ultraToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraToolbarsManager.SaveSettings = true;
            this.ultraToolbarsManager.SettingsKey = "ControlClock.ultraToolbarsManager";
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            stateButtonTool1.Checked = true;
            stateButtonTool1.OptionSetKey = "ClockStyle";
            stateButtonTool1.SharedPropsInternal.Caption = "&Analog Clock";
            stateButtonTool2.OptionSetKey = "ClockStyle";
            stateButtonTool2.SharedPropsInternal.Caption = "&Digital Clock";
            popupMenuTool6.SharedPropsInternal.Caption = "ContextMenuClock";
            stateButtonTool3.Checked = true;
            popupColorPickerTool1.InstanceProps.IsFirstInGroup = true;
            popupMenuTool6.Tools.AddRange( new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool3,
            stateButtonTool4,
            popupColorPickerTool1} );
            popupColorPickerTool2.SelectedColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 83 ) ) ) ), ( ( int )( ( ( byte )( 38 ) ) ) ) );
            popupColorPickerTool2.SharedPropsInternal.Caption = "Color";
            popupColorPickerTool2.SharedPropsInternal.Visible = false;
            popupColorPickerTool2.ShowAutomaticColor = false;
            this.ultraToolbarsManager.Tools.AddRange( new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            stateButtonTool2,
            popupMenuTool6,
            popupColorPickerTool2} );
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler( this.ultraToolbarsManager_ToolClick );
            this.ultraToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler( this.ultraToolbarsManager_ToolValueChanged );
            // 
            // _ControlClock_Toolbars_Dock_Area_Right
            // 
            this._ControlClock_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlClock_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ControlClock_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ControlClock_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlClock_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point( 331, 25 );
            this._ControlClock_Toolbars_Dock_Area_Right.Name = "_ControlClock_Toolbars_Dock_Area_Right";
            this._ControlClock_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size( 0, 262 );
            this._ControlClock_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ControlClock_Toolbars_Dock_Area_Top
            // 
            this._ControlClock_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlClock_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ControlClock_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ControlClock_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlClock_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point( 0, 0 );
            this._ControlClock_Toolbars_Dock_Area_Top.Name = "_ControlClock_Toolbars_Dock_Area_Top";
            this._ControlClock_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size( 331, 25 );
            this._ControlClock_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ControlClock_Toolbars_Dock_Area_Bottom
            // 
            this._ControlClock_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlClock_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ControlClock_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ControlClock_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlClock_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point( 0, 287 );
            this._ControlClock_Toolbars_Dock_Area_Bottom.Name = "_ControlClock_Toolbars_Dock_Area_Bottom";
            this._ControlClock_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size( 331, 0 );
            this._ControlClock_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ControlClock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add( this.ultraGroupBoxClock );
            this.Controls.Add( this._ControlClock_Toolbars_Dock_Area_Left );
            this.Controls.Add( this._ControlClock_Toolbars_Dock_Area_Right );
            this.Controls.Add( this._ControlClock_Toolbars_Dock_Area_Top );
            this.Controls.Add( this._ControlClock_Toolbars_Dock_Area_Bottom );
            this.Name = "ControlClock";
            this.Size = new System.Drawing.Size( 331, 287 );
            this.Load += new System.EventHandler( this.ControlClock_Load );
            this.Resize += new System.EventHandler( this.ControlClock_Resize );
            ( ( System.ComponentModel.ISupportInitialize )( this.ultraGroupBoxClock ) ).EndInit();
            this.ultraGroupBoxClock.ResumeLayout( false );
            ( ( System.Configuration.IPersistComponentSettings )( this.ultraToolbarsManager ) ).LoadComponentSettings();
            ( ( System.ComponentModel.ISupportInitialize )( this.ultraToolbarsManager ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        Infragistics.Win.UltraWinToolbars.StateButtonTool m_analogClockTool;
        Infragistics.Win.UltraWinToolbars.StateButtonTool m_digitalClockTool;
        private UltraGroupBox ultraGroupBoxClock;
        private ControlGauge ultraGaugeClockAnalog;
        private ControlGauge ultraGaugeClockDigital;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlClock_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlClock_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlClock_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlClock_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Timer timerSecond;
        public event System.EventHandler ClockTypeChanged;

        public bool AnalogClockDisplayed {
            get {
                return (ProgramSettings.ClockType == ClockType.ANALOG);
            }
        }

        public bool DigitalClockDisplayed {
            get {
                return (ProgramSettings.ClockType == ClockType.DIGITAL);
            }
        }
    }

}
