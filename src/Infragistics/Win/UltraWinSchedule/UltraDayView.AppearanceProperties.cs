using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using System.Reflection;
using Infragistics.Shared;
using Infragistics.Win;


using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinEditors;
using PropChangeEventHandler = Infragistics.Shared.SubObjectPropChangeEventHandler;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// The UltraDayView control provides user with simplified visual representation of appointments in Day or Work Week calendar view with ability to add, delete, rename and reschedule appointments using the embeddable editors or by using any UI that suits your needs best.
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// The UltraDayView control has been designed to provide UI for listing and/or scheduling appointments. Typically, an application would use this control when the user needs to view, sort, or manipulate calendaring information. For more information about adding appointments and other calendar functions to your application, refer to the <see cref="Infragistics.Win.UltraWinSchedule">UltraWinSchedule namespace</see>.
    /// </para>
    /// <para class="body">
    /// The UltraDayView control provides appointment editors to allow the creation and modification of appointment data. The UltraDayView control is capable of displaying both all-day events and appointments organized by time as displayed in the following illustration. All-day events do not themselves display time information. Instead, they appear in a special area at the top of the UltraDayView control. This distinction in how appointments are handled is largely for aesthetic reasons.
    /// <br />
    /// <img src="images/timezones_appointmentarea.gif"/>
    /// </para>
    /// <para class="body">
    /// The UltraDayView control is capable of viewing multiple days at once. Selected days of a calendar less than a week can be grouped together into a work week. In the month view, you can display several days as a group using the "work week" feature. Using the DataSource property allows you to specify the name of a valid DataSource, DataSet, DataView or DataTableView such that the UltraDayView control can obtain appointment data allowing the data to be manipulated through the IAppointment interface.
    /// </para>
    /// </remarks>
	public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
	{
		#region Properties

		#region Public Properties

		#region Behavior



		#region AppointmentEditorControl
		/// <summary>
		/// Gets or sets the <see cref="System.Windows.Forms.Control"/> that will be loaded when the end user 
		/// clicks on an appointment and shown in an overlapped tool window.
		/// </summary>
		[TypeConverterAttribute(typeof(EmbeddableEditorBase.EmbeddableEditorControlConverter))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LDR_P_AppointmentEditorControl")]
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Obsolete("This property has been deprecated; use the AppointmentEditorComponent property instead.", false)]
		public System.Windows.Forms.Control AppointmentEditorControl
		{
			// Returns null when the component is set but is not a Control.
			get { return this.AppointmentEditorComponent as System.Windows.Forms.Control; }
			set { this.AppointmentEditorComponent = value; }
		}

		/// <summary>
		/// Resets the <see cref="AppointmentEditorControl"/> property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAppointmentEditorControl()
		{
			// Goes through the property, so this clears AppointmentEditorComponent as well.
			this.AppointmentEditorControl = null;
		}

        /// <summary>
        /// Determines if the <see cref="AppointmentEditorControl"/> should be serialized
        /// </summary>
        public bool ShouldSerializeAppointmentEditorControl() 
		{
            return this.appointmentEditorControl != null;
        }


		#endregion AppointmentEditorControl

		/// <summary>
		/// Used to handle the IsInEditMode property of the UltraDayView.
		/// </summary>
		[Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsInEditMode
		{
			get
			{
				return this.EditorInfoProvider.IsInEditMode;
			}
		}
		#endregion Behavior

		#region Appearance

		#region ShowOwnerHeader
		/// <summary>
		/// Determines whether the "Owned By" header should be shown. 
		/// </summary>
		/// <remarks>
		/// <p class="body">Default is <b>Default</b></p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_P_ShowOwnerHeader")]
		public DefaultableBoolean ShowOwnerHeader
		{
			get { return this.showOwnerHeader; }
			set 
			{
				if(value != this.showOwnerHeader)
				{
					// Validation happens only after the inequality check, so an undefined cast
					// value is rejected before it is stored or notified.
					if( !Enum.IsDefined( typeof( DefaultableBoolean ), value ) )
						throw new System.ArgumentOutOfRangeException( "ShowOwnerHeader" );

					this.showOwnerHeader = value;

					((UIElement)this.ControlUIElement).DirtyChildElements();

					this.NotifyPropChange( PropertyIds.ShowOwnerHeader );
				}
			}
		}

		/// <summary>
		/// Determines if the "Owned By" header should be serialized.
		/// </summary>
		/// <returns>False if the <b>ShowOwnerHeader</b> is Default.</returns>
		protected bool ShouldSerializeShowOwnerHeader()
		{
			// Default is the reset value, and only an explicit True or False is serialized.
			return DefaultableBoolean.Default != this.showOwnerHeader;			
		}

		/// <summary>
		/// Resets the <b>ShowOwnerHeader</b> to default ( Default ).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowOwnerHeader()
		{
			this.ShowOwnerHeader = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Indicates whether the owner header will be displayed.
		/// </summary>
		[Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool ShowOwnerHeaderResolved
		{
			get
			{
				// If this is the Calendar View
				if( this.groupingStyle == DayViewGroupingStyle.ByCalendar )
				{
					return false;
				}

				switch ( this.showOwnerHeader )
				{
					case DefaultableBoolean.True :
						return true;

					case DefaultableBoolean.False :
						return false;

					// Default resolves to showing the header, the same as True.
					default :
						return true;
				}
			}
		}
		#endregion ShowOwnerHeader

		#region TimeSlotDescriptorAppearance
		/// <summary>
		/// Returns or sets the appearance object used to determine the formatting properties for timeslot descriptors.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b>When using the SchedulingModuleManager and the Theme property on the SchedulingModuleManager is set to a value other than None, the appearance for this object will be applied by a custom theme.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDayView_P_TimeSlotDescriptorAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase TimeSlotDescriptorAppearance
		{
			get
			{
				// The holder is created on first read, so reading the property is enough to create
				// an appearance holder.
				if ( null == this.timeSlotDescriptorAppearanceHolder )
				{
					this.timeSlotDescriptorAppearanceHolder = new AppearanceHolder();
					// We want to monitor our property changes
					this.timeSlotDescriptorAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler( this.SubObjectPropChangeHandler );
				}

				// Collection is reassigned on every access so the holder always resolves against
				// the control's current Appearances collection.
				this.timeSlotDescriptorAppearanceHolder.Collection = this.Appearances;
                
				return this.timeSlotDescriptorAppearanceHolder.Appearance;
			}
			set
			{
				// The assignment also goes ahead when no appearance is set yet, even if the value
				// equals the holder's current Appearance, so the first explicit set is always
				// stored and notified.
				if ( null == this.timeSlotDescriptorAppearanceHolder ||
					!this.timeSlotDescriptorAppearanceHolder.HasAppearance ||
					value != this.timeSlotDescriptorAppearanceHolder.Appearance )
				{
					if ( null == this.timeSlotDescriptorAppearanceHolder )
					{
						this.timeSlotDescriptorAppearanceHolder = new AppearanceHolder();
						// We want to monitor our property changes
						this.timeSlotDescriptorAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler( this.SubObjectPropChangeHandler );
					}
                    
					this.timeSlotDescriptorAppearanceHolder.Collection = this.Appearances;
					
					this.timeSlotDescriptorAppearanceHolder.Appearance = value;

					this.Invalidate();

					this.NotifyPropChange( PropertyIds.TimeSlotDescriptorAppearance );
				}
			}
		}

		/// <summary>
		/// Indicates whether an <see cref="AppearanceBase"/> has been set for the <see cref="TimeSlotDescriptorAppearance"/> property.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),Browsable( false )]
		public bool HasTimeSlotDescriptorAppearance
		{
			get	
			{ 
				// False when the holder was never created or holds no appearance. A plain read of
				// the appearance property can create the holder, which makes the null check alone
				// not enough.
				return null != this.timeSlotDescriptorAppearanceHolder && this.timeSlotDescriptorAppearanceHolder.HasAppearance;
			}
		}


        /// <summary>
        /// Determines if the <see cref="TimeSlotDescriptorAppearance"/> should be serialized
        /// </summary>
        protected bool ShouldSerializeTimeSlotDescriptorAppearance()
        {
            return this.HasTimeSlotDescriptorAppearance &&
                this.timeSlotDescriptorAppearanceHolder.ShouldSerialize();
        }

        /// <summary>
        /// Resets the <b>TimeSlotDescriptorAppearance</b> to its default value.
        /// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetTimeSlotDescriptorAppearance()
        {
            // Reset touches only an existing appearance, so it never creates a holder.
            if (this.HasTimeSlotDescriptorAppearance)
                this.timeSlotDescriptorAppearanceHolder.Reset();
        }
		#endregion TimeSlotDescriptorAppearance

		#region AdditionalTimeZoneLabel
		/// <summary>
		/// The label used to indicate the additional time zone.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDayView_P_AdditionalTimeZoneLabel")]
		public string AdditionalTimeZoneLabel
		{
			get 
			{
				// Force it to be something other than null.
				//
				if (this.additionalTimeZoneLabel == null)
					this.additionalTimeZoneLabel = string.Empty;

				return this.additionalTimeZoneLabel;
			}
			set
			{
				if ( value != this.additionalTimeZoneLabel )
				{
					this.additionalTimeZoneLabel = value;

					this.NotifyPropChange( PropertyIds.AdditionalTimeZoneLabel );

					if ( null != this.ControlUIElement )
						this.ControlUIElement.DirtyChildElements( true );
				}
			}
		}

		/// <summary>
		/// Serialization support for the AdditionalTimeZoneLabel property.
		/// </summary>
		protected bool ShouldSerializeAdditionalTimeZoneLabel()
		{
			// Reads through the property rather than the field, so a stored null counts as empty
			// and is not serialized.
			return this.AdditionalTimeZoneLabel.Length > 0;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAdditionalTimeZoneLabel()
		{
			this.AdditionalTimeZoneLabel = string.Empty;
		}
		#endregion AdditionalTimeZoneLabel

		#region CurrentTimeZoneLabel
		/// <summary>
		/// The label used to indicate the current time zone.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDayView_P_CurrentTimeZoneLabel")]
		public string CurrentTimeZoneLabel
		{
			get 
			{
				// Force it to be something other than null.
				//
				if (this.currentTimeZoneLabel == null)
					this.currentTimeZoneLabel = string.Empty;

				return this.currentTimeZoneLabel;
			}
			set
			{
				if ( value != this.currentTimeZoneLabel )
				{
					this.currentTimeZoneLabel = value;

					this.NotifyPropChange( PropertyIds.CurrentTimeZoneLabel );

					if ( null != this.ControlUIElement )
						this.ControlUIElement.DirtyChildElements( true );
				}
			}
		}

		/// <summary>
		/// Serialization support for the CurrentTimeZoneLabel property.
		/// </summary>
		protected bool ShouldSerializeCurrentTimeZoneLabel()
		{
			return this.CurrentTimeZoneLabel.Length > 0;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetCurrentTimeZoneLabel()
		{
			this.CurrentTimeZoneLabel = string.Empty;
		}
		#endregion CurrentTimeZoneLabel

		#region AdditionalTimeZoneUtcOffset
		/// <summary>
		/// Used to specify the UTC offset of the additional time zone.
		/// </summary>
		[TypeConverter(typeof(TimeZoneUtcOffsetTypeConverter))]
		[Editor(typeof(TimeZoneUtcOffsetTypeEditor), typeof(UITypeEditor))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraDayView_P_AdditionalTimeZoneUtcOffset")]
		public System.TimeSpan	AdditionalTimeZoneUtcOffset
		{
			get { return this.additionalTimeZoneUtcOffset; }
			set
			{
				if (value != this.additionalTimeZoneUtcOffset)
				{
					// Only the Hours component of the TimeSpan is range-checked, allowing -13 to
					// 12. For example, 12:30 passes because Hours is 12, while 13:00 throws. The
					// throw happens before assignment, so a rejected value leaves the old offset
					// in place.
					if (value.Hours>12 || value.Hours < -13)
						throw new Exception(SR.GetString("LE_UltraDayView_AdditionalTimeZoneUtcOffset_InvalidTimeSpan"));
					this.additionalTimeZoneUtcOffset = value;
                    
					// The time slots are dirtied right away (true) before listeners are notified,
					// so handlers of the change see slots rebuilt for the new offset.
					this.DirtyTimeSlots( true );
					this.NotifyPropChange( PropertyIds.AdditionalTimeZoneUtcOffset );

					if ( null != this.ControlUIElement )
						this.ControlUIElement.DirtyChildElements( true );
				}
			}
		}
        
		/// <summary>
		/// Serialization support for the AdditionalTimeZoneUtcOffset property.
		/// </summary>
		protected bool ShouldSerializeAdditionalTimeZoneUtcOffset()
		{
			// Zero is the default that Reset restores, so only a non-zero offset is serialized.
			return this.AdditionalTimeZoneUtcOffset != System.TimeSpan.Zero;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAdditionalTimeZoneUtcOffset()
		{
			this.AdditionalTimeZoneUtcOffset = System.TimeSpan.Zero;
		}
		#endregion AdditionalTimeZoneUtcOffset

		#region AdditionalTimeZoneVisible
		/// <summary>
		/// Flag indicating whether the time zone is visible.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDayView_P_AdditionalTimeZoneVisible")]
		public bool AdditionalTimeZoneVisible
		{
			get { return this.additionalTimeZoneVisible; }
			set
			{
				if ( value != this.additionalTimeZoneVisible )
				{
					this.additionalTimeZoneVisible = value;
					
					// The descriptor area's width depends on whether the extra time zone column is
					// shown, so it must be recomputed.
					this.TimeSlotDescriptorAreaMetrics.WidthDirty = true;

					this.NotifyPropChange( PropertyIds.AdditionalTimeZoneVisible );

					if ( null != this.ControlUIElement )
						this.ControlUIElement.DirtyChildElements( true );
				}
			}
		}

		/// <summary>
		/// Serialization support for the AdditionalTimeZoneVisible property.
		/// </summary>
		protected bool ShouldSerializeAdditionalTimeZoneVisible()
		{
			// False is the default that Reset restores, so only True is serialized.
			return this.AdditionalTimeZoneVisible;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAdditionalTimeZoneVisible()
		{
			this.AdditionalTimeZoneVisible = false;
		}
		#endregion AdditionalTimeZoneVisible

		#region AppointmentShadowVisible
		/// <summary>
		/// Flag indicating whether the appointment shadows are visible.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDayView_P_AppointmentShadowVisible")]
		public DefaultableBoolean AppointmentShadowVisible
		{
			get { return this.appointmentShadowVisible; }
			set
			{
				if ( value != this.appointmentShadowVisible )
				{
					this.appointmentShadowVisible = value;

					this.NotifyPropChange( PropertyIds.AppointmentShadowVisible );

					if ( null != this.ControlUIElement )
						this.ControlUIElement.DirtyChildElements( true );
				}
			}
		}

		/// <summary>
		/// Serialization support for the AppointmentShadowVisible property.
		/// </summary>
		protected bool ShouldSerializeAppointmentShadowVisible()
		{
			return this.AppointmentShadowVisible != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAppointmentShadowVisible()
		{
			this.AppointmentShadowVisible = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Returns a boolean indicating whether the appointment shadows are visible.
		/// </summary>
		[Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool AppointmentShadowVisibleResolved
		{
			get
			{
				if ( this.AppointmentShadowVisible == DefaultableBoolean.True )
					return true;

				if ( this.AppointmentShadowVisible == DefaultableBoolean.False )
					return false;
				
				// Default resolves to shadows on for every resolved view style except Standard.
				return this.ViewStyleResolved != ViewStyle.Standard;
			}
		}
		#endregion AppointmentShadowVisible

		#region CurrentTimeIndicatorVisible
		/// <summary>
		/// Returns or sets a boolean value indicating whether to show a line to indicate the current time.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDayView_P_CurrentTimeIndicatorVisible")]
		public DefaultableBoolean CurrentTimeIndicatorVisible
		{
			get { return this.currentTimeIndicatorVisible; }
			set
			{
				if ( value != this.currentTimeIndicatorVisible )
				{
					this.currentTimeIndicatorVisible = value;

					this.NotifyPropChange( PropertyIds.CurrentTimeIndicatorVisible );

					// The visibility check runs after the new value is stored, so it works from
					// the updated setting.
					this.VerifyCurrentTimeIndicatorVisibility();

					if ( null != this.ControlUIElement )
						this.ControlUIElement.DirtyChildElements( true );
				}
			}
		}

		/// <summary>
		/// Serialization support for the CurrentTimeIndicatorVisible property.
		/// </summary>
		protected bool ShouldSerializeCurrentTimeIndicatorVisible()
		{
			return this.CurrentTimeIndicatorVisible != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetCurrentTimeIndicatorVisible()
		{
			this.CurrentTimeIndicatorVisible = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Returns a boolean indicating whether to show a line to indicate the current time.
		/// </summary>
		[Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool CurrentTimeIndicatorVisibleResolved
		{
			get
			{
				if ( this.CurrentTimeIndicatorVisible == DefaultableBoolean.True )
					return true;

				if ( this.CurrentTimeIndicatorVisible == DefaultableBoolean.False )
					return false;
				
				// Default resolves to showing the line for every resolved view style except
				// Standard, the same rule as the shadows.
				return this.ViewStyleResolved != ViewStyle.Standard;
			}
		}
		#endregion CurrentTimeIndicatorVisible

		#region DayTextFormat
		/// <summary>
		/// Returns or sets the format to use when rendering the day of the week.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Returns or sets a formatting string to control the text displayed in the 
		/// day text column of the UltraDayView's DayView area.
		/// </p>
		/// <p class="body">
		/// If the formatting string is empty or not supplied, the default day of the 
		/// week for that date's culture will be displayed.
		/// </p>
		/// <p class="body">
		/// There are two predefined format patterns supported by the UltraDayView,
		/// the one is a case sensitive format pattern that returns text based on the 
		/// patterns of the referenced date's culture,
		/// such as ("dddd") returning "Tuesday" for a Culture or Language of "English (United States)", 
		/// and ("dddd") returning "Dienstag" for a Culture or Language of German (Germany)".  
		/// The alternative Predefined format patterns are as follows:
		/// <ol>
		/// <li>c - Returns the first character of the day pursuant to the referenced date's culture.  
		/// Regardless of the case format, the resulting character returned is always upper case - i.e. - with this pattern 
		/// "Tuesday" and "tuesday" will both return a "T".</li>
		/// <li>C - Same as (c)</li>
		/// </ol>
		/// </p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDayView_P_DayTextFormat")]
		public string DayTextFormat
		{
			get { return this.dayTextFormat; }
			set
			{
				if (this.dayTextFormat != value)
				{
					this.dayTextFormat = value;
					this.NotifyPropChange( PropertyIds.DayTextFormat );

					if ( null != this.ControlUIElement )
						this.ControlUIElement.DirtyChildElements( true );
				}
			}
		}

		/// <summary>
		/// Serialization support for the DayTextFormat property.
		/// </summary>
		protected bool ShouldSerializeDayTextFormat()
		{
			// Both null and empty count as unset. Reset stores empty, so the default format is
			// never serialized.
			return this.dayTextFormat != null && this.dayTextFormat.Length > 0;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDayTextFormat()
		{
			this.DayTextFormat = string.Empty;
		}
		#endregion DayTextFormat

		#region TimeSlotDescriptorLabelStyle

		/// <summary>
		/// The style of label to be used for timeslot descriptors.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDayView_P_TimeSlotDescriptorLabelStyle")]
		[DefaultValue( TimeSlotDescriptorLabelStyle.Default )]
		public TimeSlotDescriptorLabelStyle TimeSlotDescriptorLabelStyle
		{
			get  
			{ 
				return this.timeSlotDescriptorLabelStyle; 
			}	
			set 
			{ 
				if( value != this.timeSlotDescriptorLabelStyle )
				{
					// An out-of-range cast integer is rejected here, before the field changes.
					if( !Enum.IsDefined( typeof( TimeSlotDescriptorLabelStyle ), value ) )
						throw new ArgumentException();

					this.timeSlotDescriptorLabelStyle = value;

					// The label style affects the descriptor text and so the descriptor area's
					// width, which is marked for recalculation.
					this.TimeSlotDescriptorAreaMetrics.WidthDirty = true;

					this.ControlUIElement.DirtyChildElements();
						
					this.NotifyPropChange( PropertyIds.TimeSlotDescriptorLabelStyle );
				}
			}
		}

        /// <summary>
        /// Used to calculate and retrieve the resolved value 
        /// the <see cref="TimeSlotDescriptorLabelStyle">TimeSlotDescriptorLabelStyle</see> property.
        /// </summary>
		[Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public TimeSlotDescriptorLabelStyle TimeSlotDescriptorLabelStyleResolved
		{
			get
			{
				TimeSlotDescriptorLabelStyle labelStyle = this.timeSlotDescriptorLabelStyle;

				if( TimeSlotDescriptorLabelStyle.Default == labelStyle )
				{
					// This comparison relies on the declared order of the TimeSlotInterval values.
					// Intervals ordered below FifteenMinutes label every slot, and FifteenMinutes
					// or longer label only the hours.
					if( TimeSlotInterval.FifteenMinutes > this.timeSlotInterval )
						return TimeSlotDescriptorLabelStyle.EveryTimeSlot;

					return TimeSlotDescriptorLabelStyle.HourOnly;
				}
				
				// An explicit style is returned unchanged, whatever the interval.
				return this.timeSlotDescriptorLabelStyle;
			}
		}
		
		#endregion TimeSlotDescriptorLabelStyle

		#region DefaultWorkingHourTimeSlotBackColor

		/// <summary>
		/// Returns the default back color of timeslots within working hours for the resolved view style.
		/// </summary>
		[Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Color DefaultWorkingHourTimeSlotBackColor
		{
			get
			{
				return UltraDayView.GetDefaultTimeSlotBackColor( this.ViewStyleResolved, true );
			}
		}

		#endregion DefaultWorkingHourTimeSlotBackColor

		#region DefaultNonWorkingHourTimeSlotBackColor

		/// <summary>
		/// Returns the default back color of timeslots outside working hours for the resolved view style.
		/// </summary>
		[Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Color DefaultNonWorkingHourTimeSlotBackColor
		{
			get
			{
				return UltraDayView.GetDefaultTimeSlotBackColor( this.ViewStyleResolved, false );
			}
		}

		#endregion DefaultNonWorkingHourTimeSlotBackColor

		#region WorkingHourTimeSlotAppearance

		/// <summary>
		/// Returns or sets the appearance object used to determine the formatting properties for timeslots within working hours.
		/// </summary>		
		/// <remarks>
		/// <p class="note"><b>Note:</b>When using the SchedulingModuleManager and the Theme property on the SchedulingModuleManager is set to a value other than None, the appearance for this object will be applied by a custom theme.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDayView_P_WorkingHourTimeSlotAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase WorkingHourTimeSlotAppearance
		{
			get
			{
				// Same lazy-holder pattern as TimeSlotDescriptorAppearance. The first read creates
				// the holder and hooks change monitoring.
				if ( null == this.workingHourTimeSlotAppearanceHolder )
				{
					this.workingHourTimeSlotAppearanceHolder = new AppearanceHolder();
					// We want to monitor our property changes
					this.workingHourTimeSlotAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler( this.SubObjectPropChangeHandler );
				}

				// Collection is reassigned on every read, so the holder always uses the current
				// Appearances collection.
				this.workingHourTimeSlotAppearanceHolder.Collection = this.Appearances;
                
				return this.workingHourTimeSlotAppearanceHolder.Appearance;
			}
			set
			{
				// As with the descriptor appearance, a first set always goes through even when the
				// value matches what the holder reports.
				if ( null == this.workingHourTimeSlotAppearanceHolder ||
					!this.workingHourTimeSlotAppearanceHolder.HasAppearance ||
					value != this.workingHourTimeSlotAppearanceHolder.Appearance )
				{
					if ( null == this.workingHourTimeSlotAppearanceHolder )
					{
						this.workingHourTimeSlotAppearanceHolder = new AppearanceHolder();
						// We want to monitor our property changes
						this.workingHourTimeSlotAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler( this.SubObjectPropChangeHandler );
					}
                    
					this.workingHourTimeSlotAppearanceHolder.Collection = this.Appearances;
					
					this.workingHourTimeSlotAppearanceHolder.Appearance = value;

					this.Invalidate();

					this.NotifyPropChange( PropertyIds.WorkingHourTimeSlotAppearance );
				}
			}
		}

		/// <summary>
		/// Indicates whether a WorkingHourTimeSlotAppearance has been set.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),Browsable( false )]
		public bool HasWorkingHourTimeSlotAppearance
		{
			get	
			{ 
				return null != this.workingHourTimeSlotAppearanceHolder && this.workingHourTimeSlotAppearanceHolder.HasAppearance;
			}
		}

        /// <summary>
        /// Determines if the <see cref="WorkingHourTimeSlotAppearance"/> should be serialized.
        /// </summary>
        protected bool ShouldSerializeWorkingHourTimeSlotAppearance()
        {
            return this.HasWorkingHourTimeSlotAppearance &&
                this.workingHourTimeSlotAppearanceHolder.ShouldSerialize();
        }

        /// <summary>
        /// Resets the <see cref="WorkingHourTimeSlotAppearance"/> property to its default value.
        /// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetWorkingHourTimeSlotAppearance()
        {
            // Only an appearance that already exists is reset, so no holder is created here.
            if (this.HasWorkingHourTimeSlotAppearance)
                this.workingHourTimeSlotAppearanceHolder.Reset();
        }

		#endregion WorkingHourTimeSlotAppearance

		#region TimeSlotInterval
		/// <summary>
		/// The interval high resolution (component type) timeslot that are managed by the UltraDayView.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDayView_P_TimeSlotInterval")]
		public TimeSlotInterval TimeSlotInterval
		{
			get  
			{ 
				return this.timeSlotInterval; 
			}	
			set 
			{ 
				if( value != this.timeSlotInterval )
				{
					// Undefined values are rejected before the field is touched, so the slot
					// collection is never dirtied for a bad interval.
					if( !Enum.IsDefined( typeof( TimeSlotInterval ), value ) )
					{
						throw new ArgumentException( );
					}

					this.timeSlotInterval = value;

					// An immediate reset is needed only when a slot collection already exists and
					// was built with another interval. If nothing has been created yet, the next
					// TimeSlots access builds it with the new interval anyway.
					bool resetNow = null != this.timeSlots && this.timeSlots.TimeSlotInterval != value;

					// Dirty the timeslots collection so that it will fill
					// itself with new values next time it's accessed
					this.DirtyTimeSlots( resetNow );

					this.ControlUIElement.DirtyChildElements();
						
					this.NotifyPropChange( PropertyIds.TimeSlotInterval );
				}
			}
		}

        /// <summary>
        /// Determines if the <see cref="TimeSlotInterval"/> should be serialized
        /// </summary>
        protected bool ShouldSerializeTimeSlotInterval()
        {
            // FifteenMinutes is the default, matching ResetTimeSlotInterval, so only a different
            // interval is written out.
            return TimeSlotInterval.FifteenMinutes !=  this.timeSlotInterval ;
        }

        /// <summary>
        /// Resets the <see cref="TimeSlotInterval"/> property to its default value.
        /// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetTimeSlotInterval()
        {
            this.TimeSlotInterval =  TimeSlotInterval.FifteenMinutes ;
        }
		#endregion TimeSlotInterval

		#region TimeSlots
        /// <summary>
        /// Collection of timeslot objects managed by the UltraDayView.
        /// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDayView_P_TimeSlots")]
		[Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		]
		public TimeSlotsCollection TimeSlots
		{
			get 
			{ 
				// The collection is created lazily, using the interval that is current at the time
				// of first access.
				if ( null == this.timeSlots )
				{
					// Create a new timeslots collection
					this.timeSlots = new TimeSlotsCollection( this, this.timeSlotInterval );

					// reverify the child elements
					if ( null != this.mainElement )
						this.mainElement.VerifyChildElements( true );

					// Add event handler for SubObjectPropChanged to catch sub-object changes
					this.timeSlots.SubObjectPropChanged += new PropChangeEventHandler( this.SubObjectPropChangeHandler );
				}

				return this.timeSlots;	
			}
		}
		#endregion TimeSlots

		#region UIElement

		/// <summary>
		/// System.Windows.Forms.Control's primary UIElement.
		/// </summary>
		[Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public UltraDayViewUIElement UIElement
		{
			get 
			{
				// verify the main element's rect
				UIElement element = this.ControlUIElement;

				if ( element.Rect.IsEmpty )
					element.Rect = new Rectangle( Point.Empty, this.Size );

				// Returns null if the control's element is of another type.
				return element as UltraDayViewUIElement;
			}
		}
		#endregion UIElement

		#region VisibleDays
		/// <summary>
		/// Collection of visible days used by the UltraDayView.
		/// </summary>
		[LocalizedCategory("LC_Misc")]
		[Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		]
		public VisibleDaysCollection VisibleDays
		{
			get 
			{ 
				// A new collection is seeded with the calendar info's ActiveDay, so on first
				// access the view never shows zero days.
				if ( null == this.visibleDays )
				{
					this.visibleDays = new VisibleDaysCollection( this );

					// Add event handler for SubObjectPropChanged to catch sub-object changes
					this.visibleDays.SubObjectPropChanged += new PropChangeEventHandler( this.SubObjectPropChangeHandler );
                    
					// add an item
					UltraCalendarInfo calendarInfo = this.CalendarInfo;
                    
					if ( 0 == this.visibleDays.Count )
						this.visibleDays.Add( calendarInfo.ActiveDay );
				}

				return this.visibleDays;	
			}
		}
		#endregion VisibleDays

		#region SelectedVisibleDays

		/// <summary>
		/// The collection of days that are selected.
		/// </summary>
		[LocalizedCategory("LC_Misc")]
		[LocalizedDescription("LD_UltraDayView_P_SelectedVisibleDays")]
		[Browsable( false ),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public VisibleDaysCollection SelectedVisibleDays
		{
			get 
			{ 
				// This is created empty and, unlike VisibleDays, is not seeded.
				if ( null == this.selectedVisibleDays )
				{
					this.selectedVisibleDays = new VisibleDaysCollection( this );
				}

				return this.selectedVisibleDays;	
			}
		}
		#endregion SelectedVisibleDays

		#endregion Appearance

		#region Presentation/Layout

		#region ShowEditorButtons
		/// <summary>
		/// Specifies whether embeddable editr buttons should be displayed for the appointment editors.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b>By default, the value of the <see cref="UltraDayViewOverride.ShowActiveAppointmentEditorButtons"/> property is dependant on the value of this property.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LDR_P_ShowEditorButtons")]
		public ShowEditorButtons ShowEditorButtons
		{
			get { return this.showEditorButtons; }
			set 
			{
				if (value != this.showEditorButtons)
				{
					// An undefined enum value throws, and the stored value stays as it was.
					if ( !Enum.IsDefined( typeof( ShowEditorButtons ), value ) )
						throw new ArgumentException( "Invalid ShowEditorButtons value." );

					this.showEditorButtons = value;

					this.NotifyPropChange( PropertyIds.ShowEditorButtons );

					if ( null != this.ControlUIElement )
						this.ControlUIElement.DirtyChildElements( true );
				}
			}
		}

		/// <summary>
		/// Resets the <see cref="ShowEditorButtons"/> property to its default value
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetShowEditorButtons()
		{
			this.ShowEditorButtons = defaultShowEditorButtons;
		}

		/// <summary>
		/// Determines if the <see cref="ShowEditorButtons">ShowEditorButtons</see> property should be serialized
		/// </summary>
		protected bool ShouldSerializeShowEditorButtons()
		{
			// defaultShowEditorButtons is both the reset value and the serialization baseline, so
			// the two stay consistent.
			return this.ShowEditorButtons != defaultShowEditorButtons;
		}
		#endregion ShowEditorButtons

		#endregion Presentation/Layout

		#endregion Public Properties

		#endregion Properties

		#region Methods
		#region Public Methods

		#region GetDefaultTimeSlotBackColor
        /// <summary>
        /// Determines the default <see cref="Color"/> that will be used for working or non-working hours.
        /// </summary>
        /// <param name="viewStyle"><see cref="ViewStyle"/> used to determine the default color</param>
        /// <param name="isWorkingHour">If true, the default color for working hours will be returned.</param>
		internal static Color GetDefaultTimeSlotBackColor( ViewStyle viewStyle, bool isWorkingHour )
		{
			Color result = Color.Empty;

			switch( viewStyle )
			{
				case ViewStyle.Office2003:
					result = isWorkingHour ? 
						Outlook2003Colors.WorkingHourTimeSlotBackColor : 
						Outlook2003Colors.NonWorkingHourTimeSlotBackColor;
					break;

				case ViewStyle.VisualStudio2005:
					result = isWorkingHour ? 
						VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientLight :
						VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientDark;
					break;

				// The default label shares the Standard branch, so any view style not listed gets
				// the Standard colours rather than Color.Empty.
				default:
				case ViewStyle.Standard:
					// The three-argument FromArgb gives fully opaque colours, with alpha 255.
					result = isWorkingHour ?
						Color.FromArgb( 255, 255, 191 ) :
						Color.FromArgb( 181, 181, 0 );

					break;
			}

			return result;
		}
		#endregion //GetDefaultTimeSlotBackColor

		/// <summary>
		/// Performs an action based on the specified KeyActionMapping object.
		/// </summary>
		/// <param name="actionCode">Specifies one of the KeyActionMapping objects to be performed.</param>
		/// <returns></returns>
		/// This method will cause the UltraDayView to perform the specified action.  The parameter passed in
		/// represents one KeyActionMapping object that the UltraDayView will perform.  Not all actions are valid for
		/// all times depending upon what the current control state is.  For example, navigation up/down on the UltraDayView
		/// is only valid when in regular selection mode.  (To learn more about the UltraDayView's state,
		/// see the UltraDayViewState enumeration).  If the action specified is not valid for the currently
		/// active state, no action will be performed, and the PerformAction method will return false.
		/// See the UltraDayViewAction enumeration for a list of all valid actions.
		public virtual bool PerformAction( UltraDayViewAction actionCode )
		{
			// Runs as if neither Shift nor Ctrl were held, so actions that vary by modifier take
			// their unmodified form. It goes through the same allowed-state check and cancelable
			// events as keyboard input.
			return this.PerformKeyAction( actionCode, false, false );
		}

		/// <summary>
		/// Performs an action based on the specified KeyActionMapping object.
		/// </summary>
		/// <param name="actionCode">Specifies one of the UltraDayView actions to be performed.</param>
		/// <param name="shift">Contains whether or not the shift key was pressed</param>
		/// <param name="control">Contains whether or not the control key was pressed</param>
		/// <returns></returns>
		/// This method will cause the UltraDayView to perform the specified action.  The parameter passed in
		/// represents one KeyActionMapping object that the UltraDayView will perform.  Not all actions are valid for
		/// all times depending upon what the current control state is.  For example, navigation up/down on the UltraDayView
		/// is only valid when in regular selection mode.  (To learn more about the UltraDayView's state,
		/// see the UltraDayViewState enumeration).  If the action specified is not valid for the currently
		/// active state, no action will be performed, and the PerformAction method will return false.
		/// See the UltraDayViewAction enumeration for a list of all valid actions.
		public virtual bool PerformKeyAction( UltraDayViewAction actionCode, bool shift, bool control )
		{
			// Gate and events run in a fixed order. First, an action not allowed for the current
			// state (CurrentState cast to long) returns false, and neither event fires. Next, a
			// listener can cancel in BeforePerformAction, which also returns false without
			// AfterPerformAction. Otherwise the action runs, and AfterPerformAction fires whether
			// the helper succeeded or not.
			if ( false == this.KeyActionMappings.IsActionAllowed( actionCode, (long)this.CurrentState ) )
				return false;

			BeforeDayViewPerformActionEventArgs beforeActionArgs = new BeforeDayViewPerformActionEventArgs( actionCode );
            
			// Listeners get the chance to cancel before any state changes.
			this.FireEvent(DayViewEventIds.BeforePerformAction, beforeActionArgs);
            
			if ( beforeActionArgs.Cancel )
				return false;

			// The helper's result is kept and returned only after AfterPerformAction has fired, so
			// listeners see the after event even when the action reports false.
			bool returnValue = this.PerformKeyActionHelper( actionCode, shift, control );

			// now fire the after perform action event
			AfterDayViewPerformActionEventArgs afterActionArgs = new AfterDayViewPerformActionEventArgs( actionCode );
            
			this.FireEvent(DayViewEventIds.AfterPerformAction, afterActionArgs);
            
			return returnValue;
		}
		
		#endregion Public Methods
		#endregion Methods
	}
}
