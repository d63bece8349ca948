#region Using directives

using System;
using System.Text;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using Infragistics.Shared;
using Infragistics.Win;
using System.IO;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration; 

using Component = System.ComponentModel.Component;
using Control = System.Windows.Forms.Control;
using Keys = System.Windows.Forms.Keys;
using Infragistics.Win.UltraWinSchedule.Serialization;
using Infragistics.Win.AppStyling;

#endregion Using directives

namespace Infragistics.Win.UltraWinSchedule
{
    #region UltraCalendarLook

    /// <summary>
    /// A component that contains appearance, style and behavior cues for an UltraMonthViewMulti control.
    /// </summary>
	public partial class UltraCalendarLook : System.ComponentModel.Component, IUltraLicensedComponent, IPersistComponentSettings
    {
		#region GenericMemberAdditions

		/// <summary>
		/// Returns the ultra license instance associated with
		/// the component.
		/// </summary>
		Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License 
		{
			get { return this.license; }
		}


		#region About

		/// <summary>Used to display the About dialog box in the designer</summary>
		/// <remarks>
		/// <p class="body">
		/// Setting this property at design-time displays the About dialog box.
		/// </p>	
		/// </remarks>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[ParenthesizePropertyName( true )]
		[DesignOnly(true)]
		[Editor(typeof(AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]	
		[LocalizedCategory("LC_Design")]
		[LocalizedDescription("LD_UltraCalendarLook_P_About")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object About
		{
			get { return null; }
		}
		#endregion About

		/// <summary>
		/// Resets all day level visual elements (such as appearances, etc.) to their default values.
		/// </summary>
		/// <remarks>
		/// <p class="note">This method only resets day level visual elements; config related properties and other
		/// properties will not be reset. Note that program state such as SelectedDay will also not be reset.</p>
		/// </remarks>
		public void Reset()
		{
			this.ResetActiveDayAppearance();
			this.ResetAllDayEventAppearance();
			this.ResetAlternateMonthAppearance();
			this.ResetAlternateMonthDayAppearance();
			this.ResetAlternateMonthHeaderAppearance();
			
			this.ResetAppearances();
			this.ResetAppointmentAppearance();

			this.ResetDayAppearance();
			this.ResetDayHeaderAppearance();
			this.ResetAlternateMonthDayHeaderAppearance();
			this.ResetDayOfWeekHeaderAppearance();
			this.ResetDayWithActivityAppearance();

			this.ResetHolidayAppearance();
			this.ResetMonthAppearance();
			
			this.ResetMonthHeaderAppearance();
			
			this.ResetNoteAppearance();
			this.ResetSelectedAppointmentAppearance();
			this.ResetSelectedDayAppearance();
			this.ResetSelectedHolidayAppearance();
			this.ResetSelectedNoteAppearance();
			this.ResetTrailingDayAppearance();
			
			this.ResetDaysOfMonthLook();
			this.ResetDaysOfWeekLook();
			this.ResetDaysOfYearLook();
			this.ResetWeeksOfYearLook();
			this.ResetMonthsOfYearLook();
			this.ResetYears();
			this.ResetTag();
			this.ResetMonthDayAppearance();
			this.ResetTodayAppearance();

			this.ResetWeekAppearance();
			this.ResetWeekHeaderAppearance();
			this.ResetScrollBarLook();
			
			this.ResetOwnerHeaderAppearance();
            this.ResetDayHeaderHotTrackingAppearance();
            this.ResetWeekHeaderHotTrackingAppearance();
		}

		#region GetDayLook

		/// <summary>
		/// Returns the DayLook instance associated with the <see cref="System.DateTime"/> passed.
		/// </summary>
		/// <param name="date">The date for which to return the DayLook instance.</param>
		/// <param name="createIfNull">True to create the DayLook if none exists.</param>
		public DayLook GetDayLook( System.DateTime date, bool createIfNull )
		{
			return this.GetYearLook( date.Year ).MonthsOfYear[ (YearMonthEnum)(date.Month) ].DaysOfMonth.GetDayLook( date.Day, createIfNull );
		}
		#endregion//GetDayLook

		#region GetYearLook

		/// <summary>
		/// Returns the YearLook instance associated with the year passed.
		/// </summary>
		/// <param name="year">A number representing the year.</param>
		public YearLook GetYearLook( int year )
		{
			if ( year < System.DateTime.MinValue.Year || year > System.DateTime.MaxValue.Year )
			{
				System.Text.StringBuilder sbError = new System.Text.StringBuilder();
				sbError.Append( "The year provided must be a valid year number between " );
				sbError.Append( System.DateTime.MinValue.Year );
				sbError.Append( " and " );
				sbError.Append( System.DateTime.MaxValue.Year );
				sbError.Append( "." );
                throw new ArgumentOutOfRangeException( sbError.ToString() );
            }
			if ( this.HasYearLook( year ) )
			{
				return (YearLook)this.YearLookHash[ year.ToString() ];
			}

			YearLook yearLook = new YearLook( this, year );
			// add the year look to the hash for subsequent look ups
			//
			this.YearLookHash.Add( year.ToString( ), yearLook );

			yearLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			return yearLook;
		}

		/// <summary>
		/// Returns true if there is a YearLook instance associated with the year passed.
		/// </summary>
		/// <param name="year">A number representing the year.</param>
		internal bool HasYearLook( int year )
		{
			return null != this.yearLookHash && this.yearLookHash.ContainsKey( year.ToString() );
		}

		#endregion//GetYearLook

		#region GetMonthLook

		/// <summary>
		/// Returns the MonthLook instance associated with the month and year passed.
		/// </summary>
		/// <param name="month">A number representing the month.</param>
		/// <param name="year">A number representing the year.</param>
		public MonthLook GetMonthLook( int month, int year )
		{
			return this.GetYearLook( year ).MonthsOfYear[ (YearMonthEnum)month ];
		}


		/// <summary>
		/// Returns the MonthLook instance associated with the month and year passed.
		/// </summary>
		/// <param name="month">A <see cref="Infragistics.Win.UltraWinSchedule.YearMonthEnum"/> value representing the month.</param>
		/// <param name="year">A number representing the year.</param>
		public MonthLook GetMonthLook( YearMonthEnum month, int year )
		{
			return this.GetYearLook( year ).MonthsOfYear[ month ];
		}


		/// <summary>
		/// Returns the MonthLook instance associated with the date passed.
		/// </summary>
		/// <param name="date">A <see cref="System.DateTime"/> instance.</param>
		public MonthLook GetMonthLook( System.DateTime date )
		{
			return this.GetYearLook( date.Year ).MonthsOfYear[ (YearMonthEnum)(date.Month) ];
		}
		#endregion//GetMonthLook

		#region GetWeekLook

		/// <summary>
		/// Returns the WeekLook instance associated with the week and year passed.
		/// </summary>
		/// <param name="week">A number representing the week.</param>
		/// <param name="year">A number representing the year.</param>
		public WeekLook GetWeekLook( int week, int year )
		{
			return this.GetYearLook( year ).WeeksOfYear[ week ];
		}

		/// <summary>
		/// Returns the WeekLook instance associated with the date.
		/// </summary>
		/// <param name="date">A <see cref="System.DateTime"/> instance.</param>
		/// <param name="calendarInfo">The calendar info to use to calculate the week number from the date.</param>
		public WeekLook GetWeekLook( System.DateTime date, UltraCalendarInfo calendarInfo )
		{
			if ( calendarInfo == null )
				throw new ArgumentNullException( SR.GetString( "LE_ArgumentNullException_52" ) );

			int week = calendarInfo.GetWeekNumberForDate( date );
			return this.GetYearLook( date.Year ).WeeksOfYear[ week ];
		}
		#endregion//GetWeekLook

		#region Load, Save

		/// <summary>
		/// Loads the specified settings.
		/// </summary>
		/// <param name="stream">Stream to load from.</param>		
		/// <param name="categories">Categories of settings that should be loaded.</param>
		public void Load( System.IO.Stream stream, CalendarLookCategories categories )
		{
			if ( 0 == categories ) return;

			BinaryFormatter formatter = new BinaryFormatter();
			formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
			formatter.Binder = new SettingsBinder();

			CalendarLookStreamerAllProps streamer = formatter.Deserialize( stream ) as CalendarLookStreamerAllProps;

			if ( null != streamer )
				this.DeSerializationHelper( streamer, categories );


			this.FireCalendarLookChangedHelper( null, PropertyIds.CalendarLookStreamer );
		}


		/// <summary>
		/// Loads the specified settings.
		/// </summary>
		/// <param name="filename">Filename to read from.</param>	
		/// <param name="categories">Categories of settings that should be loaded.</param>
		public void Load( string filename, CalendarLookCategories categories )
		{
			FileStream stream = new FileStream( filename, FileMode.Open, FileAccess.Read );
			try
			{
				this.Load( stream, categories );
			}
			finally
			{
				stream.Close();
			}
		}

		/// <summary>
		/// Saves the specified settings.
		/// </summary>
		/// <param name="stream">Stream to save to.</param>
		/// <param name="categories">Categories of settings that should be saved.</param>
		public void Save( System.IO.Stream stream, CalendarLookCategories categories )
		{
			if ( 0 == categories ) return;

			CalendarLookStreamerAllProps streamer = new CalendarLookStreamerAllProps( this, categories );

			BinaryFormatter formatter = new BinaryFormatter();
			formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
			formatter.Serialize( stream, streamer );
		}

		
		/// <summary>
		/// Saves the specified settings.
		/// </summary>
		/// <param name="filename">Filename to write to.</param>	
		/// <param name="categories">Categories of settings that should be saved.</param>
		public void Save( string filename, CalendarLookCategories categories )
		{
			FileStream stream = new FileStream( filename, FileMode.Create, FileAccess.Write );
			try
			{
				this.Save( stream, categories );
			}
			finally
			{
				stream.Close();
			}
		}

		// Settings come from files and streams outside the application, so only the control
		// library's own types are bound; any other type is refused before an object of it is
		// built.
		private sealed class SettingsBinder : Infragistics.Win.UltraWinSchedule.Serialization.Binder
		{
			public override Type BindToType( string assemblyName, string typeName )
			{
				Type type = base.BindToType( assemblyName, typeName );

				if ( null == type || type.Assembly != typeof( UltraCalendarLook ).Assembly || null == type.Namespace || !type.Namespace.StartsWith( "Infragistics.Win" ) )
					throw new System.Runtime.Serialization.SerializationException( typeName );

				return type;
			}
		}
		#endregion//Load, Save

		#region LoadFromXml, SaveAsXml

		/// <summary>
		/// Loads the specified settings from an xml file.
		/// </summary>
		/// <param name="stream">Specifies the stream to load the settings from.</param>		
		/// <param name="categories">Categories of settings that should be loaded.</param>
		public void LoadFromXml( System.IO.Stream stream, CalendarLookCategories categories )
		{
			if ( 0 == categories ) return;

			SoapFormatter formatter = new SoapFormatter();
			formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
			formatter.Binder = new SettingsBinder();

			CalendarLookStreamerAllProps streamer = formatter.Deserialize( stream ) as CalendarLookStreamerAllProps;

			if ( null != streamer )
				this.DeSerializationHelper( streamer, categories );

			this.FireCalendarLookChangedHelper( null, PropertyIds.CalendarLookStreamer );
		}


		/// <summary>
		/// Loads the specified settings from an xml file.
		/// </summary>
		/// <param name="filename">Specifies the file to load the settings from.</param>		
		/// <param name="categories">Categories of settings that should be loaded.</param>
		public void LoadFromXml( string filename, CalendarLookCategories categories )
		{
			FileStream stream = new FileStream( filename, FileMode.Open, FileAccess.Read );
			try
			{
				this.LoadFromXml( stream, categories );
			}
			finally
			{
				stream.Close();
			}
		}

		/// <summary>
		/// Saves all the properties in this instance as xml in a specified file.
		/// </summary>
		/// <param name="filename">Specifies the file to save the settings to in xml format.</param>
		/// <param name="categories">Categories of settings that should be saved.</param>
		public void SaveAsXml( string filename, CalendarLookCategories categories )
		{
			FileStream stream = new FileStream( filename, FileMode.Create, FileAccess.Write );
			try
			{
				this.SaveAsXml( stream, categories );
			}
			finally
			{
				stream.Close();
			}
		}

		/// <summary>
		/// Saves all the properties in this instance as xml in the specified stream.
		/// </summary>
		/// <param name="stream">Specifies the stream to save the settings to in xml format.</param>
		/// <param name="categories">Categories of settings that should be saved.</param>
		public void SaveAsXml( System.IO.Stream stream, CalendarLookCategories categories )
		{
			if ( 0 == categories ) return;

			CalendarLookStreamerAllProps streamer = new CalendarLookStreamerAllProps( this, categories );

			SoapFormatter formatter = new SoapFormatter();
			formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
			formatter.Serialize( stream, streamer );
		}
		#endregion//LoadFromXml, SaveAsXml

		#endregion GenericMemberAdditions

		#region ResolveAppearances

		#region Month

		#region ResolveMonthAppearance

		/// <summary>
		/// Given the intial AppearanceData data and the requested properties to resolve, determines all 
		/// of the applicable non-default info for the AppearanceData based on the month and year passed.
		/// </summary>
		/// <param name="componentRole">The component role used to resolve application styling.</param>
		/// <param name="month">
		/// A <see cref="Infragistics.Win.UltraWinSchedule.YearMonthEnum"/> value that specifies the
		/// month being resolved.
		/// </param>
		/// <param name="year">An int that specifies the year being resolved.</param>
		/// <param name="appearance">
		/// A <see cref="Infragistics.Win.AppearanceData">AppearanceData</see> that provides 
		/// the initial appearance to be resolved and is used by this method to return the resolved 
		/// appearance.
		/// </param>
		/// <param name="requestedPropFlags">
		/// Indicates the properties that require resolving
		/// </param>
		/// <param name="alternateMonth">A <see cref="System.Boolean"/> that specifies if we are resolving for
		/// the Month or AlternateMonth appearances.</param>
		/// <param name="completelyResolve">True to also resolve the remaining default values.</param>
		public void ResolveMonthAppearance(
			UltraScheduleControlRoleBase componentRole,
			YearMonthEnum month,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool alternateMonth,
			bool completelyResolve )
		{
			if ( completelyResolve )
			{
				this.ResolveMonthAppearance( componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth );
				return;
			}

			this.internalResolveMonthAppearance( componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth );
		}

		/// <summary>
		/// Given the intial AppearanceData data and the requested properties to resolve, determines all 
		/// of the applicable non-default info for the AppearanceData based on the month and year passed.
		/// </summary>
		/// <param name="componentRole">The component role used to resolve application styling.</param>
		/// <param name="month">
		/// A <see cref="Infragistics.Win.UltraWinSchedule.YearMonthEnum"/> value that specifies the
		/// month being resolved.
		/// </param>
		/// <param name="year">An int that specifies the year being resolved.</param>
		/// <param name="appearance">
		/// A <see cref="Infragistics.Win.AppearanceData">AppearanceData</see> that provides 
		/// the initial appearance to be resolved and is used by this method to return the resolved 
		/// appearance.
		/// </param>
		/// <param name="requestedPropFlags">
		/// Indicates the properties that require resolving
		/// </param>
		/// <param name="alternateMonth">A <see cref="System.Boolean"/> that specifies if we are resolving for
		/// the Month or AlternateMonth appearances.</param>
		public void ResolveMonthAppearance(
			UltraScheduleControlRoleBase componentRole,
			YearMonthEnum month, 
			int year, 
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedPropFlags, 
			bool alternateMonth )
		{
			this.internalResolveMonthAppearance( componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth );

			if ( 0 == requestedPropFlags )
				return;

			// resolve the remaining properties
			//
			this.ResolveRemainingMonthAppearance( ref appearance, ref requestedPropFlags, alternateMonth );
		}


		/// <summary>
		/// Given the intial AppearanceData data and the requested properties to resolve, determines all 
		/// of the applicable non-default info for the AppearanceData based on the month and year passed.
		/// </summary>
		/// <param name="componentRole">The component role used to resolve application styling.</param>
		/// <param name="month">
		/// A <see cref="Infragistics.Win.UltraWinSchedule.YearMonthEnum"/> value that specifies the
		/// month being resolved.
		/// </param>
		/// <param name="year">An int that specifies the year being resolved.</param>
		/// <param name="appearance">
		/// A <see cref="Infragistics.Win.AppearanceData">AppearanceData</see> that provides 
		/// the initial appearance to be resolved and is used by this method to return the resolved 
		/// appearance.
		/// </param>
		/// <param name="requestedPropFlags">
		/// Indicates the properties that require resolving
		/// </param>
		/// <param name="alternateMonth">A <see cref="System.Boolean"/> that specifies if we are resolving for
		/// the Month or AlternateMonth appearances.</param>
		/// <param name="defaultAppData">
		/// An <see cref="Infragistics.Win.AppearanceData">AppearanceData</see> structure that provides 
		/// the default information for the AppearanceData passed in, that will be used if there is not 
		/// applicable info for a particuler call (current MonthLook, DaysOfMonthlook, etc.)
		/// </param>
		public void ResolveMonthAppearance(
			UltraScheduleControlRoleBase componentRole,
			YearMonthEnum month,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool alternateMonth,
			ref AppearanceData defaultAppData )
		{
			this.internalResolveMonthAppearance( componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth );

			if ( 0 == requestedPropFlags )
				return;

			AppearanceData.Merge( ref appearance, ref defaultAppData, ref requestedPropFlags );

			if ( 0 == requestedPropFlags )
				return;

			// resolve the rest of the properties
			this.ResolveRemainingMonthAppearance( ref appearance, ref requestedPropFlags, alternateMonth );
		}

		#endregion//ResolveMonthAppearance

		#region ResolveRemainingMonthAppearance

		/// <summary>
		/// Used to resolve AppearanceData info for properties that cannot be resolved by the standard default 
		/// AppearanceData structure (Borders and TextHAlign)
		/// </summary>
		/// <param name="appData">
		/// A <see cref="Infragistics.Win.AppearanceData">AppearanceData</see> that is used to return the resolved 
		/// appearance.
		/// </param>
		/// <param name="requestedProps">
		/// Indicates the properties that require resolving (used as an out and an in parameter). 
		/// </param>
		/// <param name="alternateMonth">True if resolving for the alternate month.</param>
		private void ResolveRemainingMonthAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps, bool alternateMonth )
		{
			if ( (AppearancePropFlags)0 == requestedProps )
				return;

			// set the info for ForeColor, BackColor, and BorderColor
			if ( ((AppearancePropFlags)requestedProps & AppearancePropFlags.ForeColor) != 0 &&
					!appData.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
			{
				appData.ForeColor = System.Drawing.SystemColors.WindowText;

				// reset this flag so we don't check again
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}

			if ( ((AppearancePropFlags)requestedProps & AppearancePropFlags.BackColor) != 0 &&
				!appData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				// set the background color based on the alternate month parm
				if ( alternateMonth )
					appData.BackColor = System.Drawing.SystemColors.ControlLight;
				else 
					appData.BackColor = System.Drawing.SystemColors.Window;

				// reset this flag so we don't check again
				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			if ( ((AppearancePropFlags)requestedProps & AppearancePropFlags.BorderColor) != 0 &&
					!appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
			{
				appData.BorderColor = System.Drawing.SystemColors.WindowFrame;

				// reset this flag so we don't check again
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}

			// set the info for HAlign
			if ( ((AppearancePropFlags)requestedProps & AppearancePropFlags.TextHAlign) != 0 &&
					!appData.HasPropertyBeenSet( AppearancePropFlags.TextHAlign ) )
			{
				appData.TextHAlign = HAlign.Center;

				// reset this flag so we don't check again
				requestedProps ^= AppearancePropFlags.TextHAlign;
			}

			if ( (AppearancePropFlags)0 == requestedProps )
				return;

			// resolve the remaining properties
			this.ResolveRemainingDefaults( ref appData, ref requestedProps );
		}

		#endregion//ResolveRemainingMonthAppearance

		#endregion//Month

		#region MonthHeader

		#region ResolveMonthHeaderAppearance

		private void internalResolveMonthHeaderAppearance(
			UltraScheduleControlRoleBase componentRole, 
			YearMonthEnum month, 
			int year, 
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedPropFlags,
			bool alternateMonth )
		{
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;

			UIRole role = null;
			RoleState state1 = RoleState.Normal;

			if ( null != componentRole )
			{
				ResolutionOrderInfo info = componentRole.GetResolutionOrderInfo( );
				useStyleBefore = info.UseStyleBefore;
				useControlInfo = info.UseControlInfo;
				useStyleAfter = info.UseStyleAfter;
				role = componentRole.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleMonthHeader );
			}

			if ( useControlInfo ) 
			{
				if ( this.YearExists( year ) )
				{
					YearLook yl = this.GetYearLook( year );
					if ( yl.MonthsOfYear.Exists( (int)month ) )
					{
						MonthLook ml = this.GetMonthLook( (int)month, year );
						if ( ml.HasHeaderAppearance )
						{
							ml.HeaderAppearance.MergeData( ref appearance, ref requestedPropFlags );
							if ( 0 == requestedPropFlags ) return;
						}
					}
				}

				if ( this.monthsOfYearLook != null && this.MonthsOfYearLook.Exists( (int)month ) )
				{
					MonthLook ml = this.monthsOfYearLook[ month ];
					if ( ml.HasHeaderAppearance )
					{
						ml.HeaderAppearance.MergeData( ref appearance, ref requestedPropFlags );
						if ( 0 == requestedPropFlags ) return;
					}
				}
			}

			// resolve the appearance based on appStyling
			if ( alternateMonth ) 
			{
				state1 = RoleState.AlternateItem;
				if ( useStyleBefore )
					ApplicationStylingUtilities.ResolveAppearance( role, state1, ref appearance, ref requestedPropFlags );

				if ( useControlInfo ) 
				{
					if ( this.HasAlternateMonthHeaderAppearance )
					{
						this.AlternateMonthHeaderAppearance.MergeData( ref appearance, ref requestedPropFlags );
					}
				}

				if ( useStyleAfter )
					ApplicationStylingUtilities.ResolveAppearance( role, state1, ref appearance, ref requestedPropFlags );

				state1 = RoleState.Normal;
				
				if ( 0 == requestedPropFlags ) return;
			}

			if ( useControlInfo ) 
			{
				if ( this.YearExists( year ) )
				{
					YearLook yl = this.GetYearLook( year );
					if ( yl.HasMonthHeaderAppearance )
					{
						yl.MonthHeaderAppearance.MergeData( ref appearance, ref requestedPropFlags );
						if ( 0 == requestedPropFlags ) return;
					}
				}
			}
			
			// resolve the appearance based on appStyling
			ResolveBaseMonthHeaderAppearance( role, ref appearance, ref requestedPropFlags, 
				useStyleBefore, useStyleAfter, useControlInfo );
		}

		internal void ResolveBaseMonthHeaderAppearance( UIRole role, 
			ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags, 
			bool useStyleBefore, bool useStyleAfter, bool useControlInfo )
		{
			RoleState state1 = RoleState.Normal;

			// resolve the appearance based on appStyling
			if ( useStyleBefore )
				ApplicationStylingUtilities.ResolveAppearance( role, state1, ref appearance, ref requestedPropFlags );

			if ( useControlInfo ) 
			{
				if ( this.HasMonthHeaderAppearance )
				{
					this.MonthHeaderAppearance.MergeData( ref appearance, ref requestedPropFlags );
				}
			}

			if ( useStyleAfter )
				ApplicationStylingUtilities.ResolveAppearance( role, state1, ref appearance, ref requestedPropFlags );
		}

		/// <summary>
		/// Given the intial AppearanceData data and the requested properties to resolve, determines all 
		/// of the applicable non-default info for the AppearanceData based on the month and year passed.
		/// </summary>
		/// <param name="componentRole">The component role used to resolve application styling.</param>
		/// <param name="month">
		/// A <see cref="Infragistics.Win.UltraWinSchedule.YearMonthEnum"/> value that specifies the
		/// month being resolved.
		/// </param>
		/// <param name="year">An int that specifies the year being resolved.</param>
		/// <param name="appearance">
		/// A <see cref="Infragistics.Win.AppearanceData">AppearanceData</see> that provides 
		/// the initial appearance to be resolved and is used by this method to return the resolved 
		/// appearance.
		/// </param>
		/// <param name="requestedPropFlags">
		/// Indicates the properties that require resolving
		/// </param>
		/// <param name="alternateMonth">A <see cref="System.Boolean"/> that specifies if we are resolving for
		/// the Month or AlternateMonth appearances.</param>
		/// <param name="completelyResolve">True to also resolve the remaining default values.</param>
		public void ResolveMonthHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			YearMonthEnum month,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool alternateMonth,
			bool completelyResolve )
		{
			if ( completelyResolve )
			{
				this.ResolveMonthHeaderAppearance( componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth );
				return;
			}

			this.internalResolveMonthHeaderAppearance( componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth );
		}

		/// <summary>
		/// Given the intial AppearanceData data and the requested properties to resolve, determines all 
		/// of the applicable non-default info for the AppearanceData based on the month and year passed.
		/// </summary>
		/// <param name="componentRole">The component role used to resolve application styling.</param>
		/// <param name="month">
		/// A <see cref="Infragistics.Win.UltraWinSchedule.YearMonthEnum"/> value that specifies the
		/// month being resolved.
		/// </param>
		/// <param name="year">An int that specifies the year being resolved.</param>
		/// <param name="appearance">
		/// A <see cref="Infragistics.Win.AppearanceData">AppearanceData</see> that provides 
		/// the initial appearance to be resolved and is used by this method to return the resolved 
		/// appearance.
		/// </param>
		/// <param name="requestedPropFlags">
		/// Indicates the properties that require resolving
		/// </param>
		/// <param name="alternateMonth">A <see cref="System.Boolean"/> that specifies if we are resolving for
		/// the Month or AlternateMonth appearances.</param>
		public void ResolveMonthHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			YearMonthEnum month,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool alternateMonth )
		{
			this.internalResolveMonthHeaderAppearance( componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth );

			if ( 0 == requestedPropFlags )
				return;

			// resolve the remaining properties
			//
			this.ResolveRemainingMonthHeaderAppearance( ref appearance, ref requestedPropFlags );
		}


		/// <summary>
		/// Given the intial AppearanceData data and the requested properties to resolve, determines all 
		/// of the applicable non-default info for the AppearanceData based on the month and year passed.
		/// </summary>
		/// <param name="componentRole">The component role used to resolve application styling.</param>
		/// <param name="month">
		/// A <see cref="Infragistics.Win.UltraWinSchedule.YearMonthEnum"/> value that specifies the
		/// month being resolved.
		/// </param>
		/// <param name="year">An int that specifies the year being resolved.</param>
		/// <param name="appearance">
		/// A <see cref="Infragistics.Win.AppearanceData">AppearanceData</see> that provides 
		/// the initial appearance to be resolved and is used by this method to return the resolved 
		/// appearance.
		/// </param>
		/// <param name="requestedPropFlags">
		/// Indicates the properties that require resolving
		/// </param>
		/// <param name="alternateMonth">A <see cref="System.Boolean"/> that specifies if we are resolving for
		/// the Month or AlternateMonth appearances.</param>
		/// <param name="defaultAppData">
		/// An <see cref="Infragistics.Win.AppearanceData">AppearanceData</see> structure that provides 
		/// the default information for the AppearanceData passed in, that will be used if there is not 
		/// applicable info for a particuler call (current MonthLook, DaysOfMonthlook, etc.)
		/// </param>
		public void ResolveMonthHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			YearMonthEnum month,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool alternateMonth,
			ref AppearanceData defaultAppData )
		{
			this.internalResolveMonthHeaderAppearance( componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth );

			if ( 0 == requestedPropFlags )
				return;

			AppearanceData.Merge( ref appearance, ref defaultAppData, ref requestedPropFlags );

			if ( 0 == requestedPropFlags )
				return;

			// resolve the rest of the properties
			this.ResolveRemainingMonthHeaderAppearance( ref appearance, ref requestedPropFlags );
		}

		#endregion//ResolveMonthHeaderAppearance

		#region ResolveRemainingMonthHeaderAppearance

		/// <summary>
		/// Used to resolve AppearanceData info for properties that cannot be resolved by the standard default 
		/// AppearanceData structure (Borders and ImageHAlign)
		/// </summary>
		/// <param name="appData">
		/// A <see cref="Infragistics.Win.AppearanceData">AppearanceData</see> that is used to return the resolved 
		/// appearance.
		/// </param>
		/// <param name="requestedProps">
		/// Indicates the properties that require resolving (used as an out and an in parameter). 
		/// </param>
		private void ResolveRemainingMonthHeaderAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			// set the info for ForeColor, BackColor, and BorderColor
			if ( ((AppearancePropFlags)requestedProps & AppearancePropFlags.ForeColor) != 0 &&
					!appData.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
			{
				appData.ForeColor = System.Drawing.SystemColors.ControlText;
				// reset this flag so we don't check again
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}

			if ( ((AppearancePropFlags)requestedProps & AppearancePropFlags.BackColor) != 0 &&
					!appData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				appData.BackColor = System.Drawing.SystemColors.Control;
				// reset this flag so we don't check again
				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			if ( ((AppearancePropFlags)requestedProps & AppearancePropFlags.BorderColor) != 0 &&
					!appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
			{
				appData.BorderColor = System.Drawing.SystemColors.ControlText;
				// reset this flag so we don't check again
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}

			// set the info for HAlign
			if ( ((AppearancePropFlags)requestedProps & AppearancePropFlags.ImageHAlign) != 0 &&
					!appData.HasPropertyBeenSet( AppearancePropFlags.ImageHAlign ) )
			{
				appData.ImageHAlign = HAlign.Left;

				// reset this flag so we don't check again
				requestedProps ^= AppearancePropFlags.ImageHAlign;
			}
		
			if ( 0 == requestedProps )
				return;

			// resolve the remaining properties
			this.ResolveRemainingDefaults( ref appData, ref requestedProps );
		}

		#endregion//ResolveRemainingMonthHeaderAppearance

		#endregion // MonthHeader


		#region DayOfWeekHeader

		#region ResolveDayOfWeekHeaderAppearance

		/// <summary>
		/// Given the intial AppearanceData data and the requested properties to resolve, determines all 
		/// of the applicable non-default info for the AppearanceData based on the day of week passed.
		/// </summary>
		/// <param name="componentRole">The component role used to resolve application styling.</param>
		/// <param name="dayOfWeek">
		/// A <see cref="Infragistics.Win.UltraWinSchedule.DayOfWeekEnum"/> value that specifies the
		/// day of week being resolved.
		/// </param>
		/// <param name="appearance">
		/// A <see cref="Infragistics.Win.AppearanceData">AppearanceData</see> that provides 
		/// the initial appearance to be resolved and is used by this method to return the resolved 
		/// appearance.
		/// </param>
		/// <param name="requestedPropFlags">
		/// Indicates the properties that require resolving
		/// </param>
		/// <param name="completelyResolve">True to also resolve the remaining default values.</param>
		public void ResolveDayOfWeekHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			DayOfWeekEnum dayOfWeek,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool completelyResolve )
		{
			if ( completelyResolve )
			{
				this.ResolveDayOfWeekHeaderAppearance( componentRole, dayOfWeek, ref appearance, ref requestedPropFlags );
				return;
			}

			this.internalResolveDayOfWeekHeaderAppearance( componentRole, dayOfWeek, ref appearance, ref requestedPropFlags );
		}

		/// <summary>
		/// Given the intial AppearanceData data and the requested properties to resolve, determines all 
		/// of the applicable non-default info for the AppearanceData based on the day of week passed.
		/// </summary>
		/// <param name="componentRole">The component role used to resolve application styling.</param>
		/// <param name="dayOfWeek">
		/// A <see cref="Infragistics.Win.UltraWinSchedule.DayOfWeekEnum"/> value that specifies the
		/// day of week being resolved.
		/// </param>
		/// <param name="appearance">
		/// A <see cref="Infragistics.Win.AppearanceData">AppearanceData</see> that provides 
		/// the initial appearance to be resolved and is used by this method to return the resolved 
		/// appearance.
		/// </param>
		/// <param name="requestedPropFlags">
		/// Indicates the properties that require resolving
		/// </param>
		public void ResolveDayOfWeekHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			DayOfWeekEnum dayOfWeek,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags )
		{
			this.internalResolveDayOfWeekHeaderAppearance( componentRole, dayOfWeek, ref appearance, ref requestedPropFlags );

			if ( 0 == requestedPropFlags )
				return;

			// resolve the remaining properties
			//
			this.ResolveRemainingDayOfWeekHeaderAppearance( ref appearance, ref requestedPropFlags );
		}

		/// <summary>
		/// Given the intial AppearanceData data and the requested properties to resolve, determines all 
		/// of the applicable non-default info for the AppearanceData based on the day of week passed.
		/// </summary>
		/// <param name="componentRole">The component role used to resolve application styling.</param>
		/// <param name="dayOfWeek">
		/// A <see cref="Infragistics.Win.UltraWinSchedule.DayOfWeekEnum"/> value that specifies the
		/// day of week being resolved.
		/// </param>
		/// <param name="appearance">
		/// A <see cref="Infragistics.Win.AppearanceData">AppearanceData</see> that provides 
		/// the initial appearance to be resolved and is used by this method to return the resolved 
		/// appearance.
		/// </param>
		/// <param name="requestedPropFlags">
		/// Indicates the properties that require resolving
		/// </param>
		/// <param name="defaultAppData">
		/// An <see cref="Infragistics.Win.AppearanceData">AppearanceData</see> structure that provides 
		/// the default information for the AppearanceData passed in, that will be used if there is not 
		/// applicable info for a particuler call (current DayOfWeekLook, etc.)
		/// </param>
		public void ResolveDayOfWeekHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			DayOfWeekEnum dayOfWeek,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			ref AppearanceData defaultAppData )
		{
			this.internalResolveDayOfWeekHeaderAppearance( componentRole, dayOfWeek, ref appearance, ref requestedPropFlags );

			if ( 0 == requestedPropFlags )
				return;

			AppearanceData.Merge( ref appearance, ref defaultAppData, ref requestedPropFlags );

			if ( 0 == requestedPropFlags )
				return;

			// resolve the rest of the properties
			this.ResolveRemainingDayOfWeekHeaderAppearance( ref appearance, ref requestedPropFlags );
		}


		#endregion//ResolveDayOfWeekHeaderAppearance

		#region ResolveRemainingDayOfWeekHeaderAppearance

		/// <summary>
		/// Used to resolve AppearanceData info for properties that cannot be resolved by the standard default 
		/// AppearanceData structure (Borders and ImageHAlign)
		/// </summary>
		/// <param name="appData">
		/// A <see cref="Infragistics.Win.AppearanceData">AppearanceData</see> that is used to return the resolved 
		/// appearance.
		/// </param>
		/// <param name="requestedProps">
		/// Indicates the properties that require resolving (used as an out and an in parameter). 
		/// </param>
		private void ResolveRemainingDayOfWeekHeaderAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			// set the info for ForeColor, BackColor, and BorderColor
			if ( ((AppearancePropFlags)requestedProps & AppearancePropFlags.ForeColor) != 0 &&
					!appData.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
			{
				appData.ForeColor = System.Drawing.SystemColors.ControlText;
				// reset this flag so we don't check again
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}

			if ( ((AppearancePropFlags)requestedProps & AppearancePropFlags.BackColor) != 0 &&
					!appData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				appData.BackColor = System.Drawing.SystemColors.Control;
				// reset this flag so we don't check again
				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			if ( ((AppearancePropFlags)requestedProps & AppearancePropFlags.BorderColor) != 0 &&
					!appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
			{
				appData.BorderColor = System.Drawing.SystemColors.ControlText;
				// reset this flag so we don't check again
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}

			// set the info for HAlign
			if ( ((AppearancePropFlags)requestedProps & AppearancePropFlags.ImageHAlign) != 0 &&
					!appData.HasPropertyBeenSet( AppearancePropFlags.ImageHAlign ) )
			{
				appData.ImageHAlign = HAlign.Left;

				// reset this flag so we don't check again
				requestedProps ^= AppearancePropFlags.ImageHAlign;
			}
		
			if ( 0 == requestedProps )
				return;

			// resolve the remaining properties
			this.ResolveRemainingDefaults( ref appData, ref requestedProps );
		}

		#endregion//ResolveRemainingDayOfWeekHeaderAppearance

		#endregion//DayOfWeekHeader

		#endregion//ResolveAppearances

		#region HookColorSchemeChanged

        private void HookColorSchemeChanged(bool hook)
        {
            if (hook)
                Office2007ColorTable.ColorSchemeChanged +=
                    new EventHandler(OnOffice2007ColorSchemeChanged);
            else
                Office2007ColorTable.ColorSchemeChanged -=
                    new EventHandler(OnOffice2007ColorSchemeChanged);
        }
        #endregion HookColorSchemeChanged

        #region Private Member variables

		private string settingsKey = "";
		private CalendarLookCategories saveSettingsCatagories = CalendarLookCategories.All;

        #endregion Private Member variables

        #region Constructors

		/// <summary>
		/// Initializes a new UltraCalendarLook
		/// </summary>
		public UltraCalendarLook()
		{
			try
			{
				this.license = LicenseManager.Validate(typeof(UltraCalendarLook), this) as UltraLicense;
			}
			catch (FileNotFoundException)
			{
				// If we're running in design mode and an attempt is made to 
				// execute the online validation code, a FileNotFound exception
				// will be thrown, because this dll will not be in the GAC. We
				// need to catch and ignore this exception here.
			}
			
			this.Reset();

            // Hook the Office2007ColorSchemeChanged so we can fire the
            // CalendarLookChanged event in response to it.
            HookColorSchemeChanged(true);
		}

		/// <summary>
		/// Initializes a new UltraCalendarLook using the specified container.
		/// </summary>
		/// <param name="container">The <see cref="System.ComponentModel.IContainer"/> used to construct the instance.</param>
		public UltraCalendarLook(IContainer container)
			: this()
		{
			this.container = container;

			if ( this.container != null )
                this.container.Add(this);
		}

		/// <summary>
		/// Special internal constructor with an owner parameter. Used by the toolbars
		/// Provides certain checks required for security
		/// </summary>
        internal UltraCalendarLook( object owner)
        {
			if (owner == null)
				throw new ArgumentException(SR.GetString("LE_ArgumentException_52"), SR.GetString("LE_V2_Exception_136"));

            // the owner should be a derivative of System.ComponentModel.Component
            if ( null != owner  )
            {
                // Walk up the control's class hierarchy. that all publicly accessible
                // control classes have the same public key
				//
                Type typ = owner.GetType();

				while (!DisposableObject.HasSamePublicKey(typ))
				{
					if (typ != typeof(Component) && typ.IsSubclassOf(typeof(Component)))
						typ = typ.BaseType;
                    else
						throw new ArgumentException(SR.GetString("LE_ArgumentException_52"), SR.GetString("LE_V2_Exception_136"));
				}
            }

			Reset();

            // Hook the Office2007ColorSchemeChanged so we can fire the
            // CalendarLookChanged event in response to it.
            HookColorSchemeChanged(true);
		}

        #endregion Constructors

		#region Internal Methods

		#region MonthAppearance

		#region internalResolveMonthAppearance

		private void internalResolveMonthAppearance( 
			UltraScheduleControlRoleBase componentRole,
			YearMonthEnum month, 
			int year, 
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedPropFlags, 
			bool alternateMonth )
        {
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;

			UIRole role = null;
			RoleState state1 = RoleState.Normal;

			if ( null != componentRole )
			{
				ResolutionOrderInfo info = componentRole.GetResolutionOrderInfo( );
				useStyleBefore = info.UseStyleBefore;
				useControlInfo = info.UseControlInfo;
				useStyleAfter = info.UseStyleAfter;
				role = componentRole.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleMonth );
			}

			if ( useControlInfo ) 
			{
				// get the MonthLook instance
                if ( this.YearExists( year ) &&
					this.GetYearLook( year ).MonthsOfYear.Exists( (int)month ) &&
					this.GetMonthLook( (int)month, year ).HasAppearance )
                {
                    // merge in the appearance data
                    this.GetMonthLook( (int)month, year ).Appearance.MergeData( ref appearance, ref requestedPropFlags );

					// if everything has been resolved then return
					//
					if ( 0 == requestedPropFlags )
						return;
                }

				if ( null != monthsOfYearLook
					&& this.MonthsOfYearLook.Exists( (int)month ) && this.MonthsOfYearLook[ month ].HasAppearance )
				{
					this.MonthsOfYearLook[ month ].Appearance.MergeData( ref appearance, ref requestedPropFlags );

					// if everything has been resolved then return
					//
					if ( 0 == requestedPropFlags )
						return;
				}
			}

			if ( alternateMonth )
			{
				state1 = RoleState.AlternateItem;

				// resolve the appearance based on appStyling
				if ( useStyleBefore )
					ApplicationStylingUtilities.ResolveAppearance( role, state1, ref appearance, ref requestedPropFlags );
				
				if ( useControlInfo ) 
				{
					// merge in the AlternateMonthAppearanceData
					if ( this.HasAlternateMonthAppearance )
					{
						this.AlternateMonthAppearance.MergeData( ref appearance, ref requestedPropFlags );
					}
				}

				// resolve the appearance based on appStyling
				if ( useStyleAfter )
					ApplicationStylingUtilities.ResolveAppearance( role, state1, ref appearance, ref requestedPropFlags );

				state1 = RoleState.Normal;
				
				if ( 0 == requestedPropFlags )
					return;
			}

			if ( useControlInfo ) 
			{
				if ( this.YearExists( year ) &&
					this.GetYearLook( year ).HasMonthAppearance )
				{
					// merge in the appearance data
					this.GetYearLook( year ).MonthAppearance.MergeData( ref appearance, ref requestedPropFlags );

					// if everything has been resolved then return
					//
					if ( 0 == requestedPropFlags )
						return;
				}
			}
			
			// resolve the appearance based on appStyling
			if ( useStyleBefore )
				ApplicationStylingUtilities.ResolveAppearance( role, state1, ref appearance, ref requestedPropFlags );
				
			// get the appearance data out of the global MonthAppearance
			if ( useControlInfo && this.HasMonthAppearance )
			{
				// merge in the global MonthAppearance
				this.MonthAppearance.MergeData( ref appearance, ref requestedPropFlags );

				// if everything has been resolved then return
				//
				if ( 0 == requestedPropFlags )
					return;
			}
			
			if ( useStyleAfter )
				ApplicationStylingUtilities.ResolveAppearance( role, state1, ref appearance, ref requestedPropFlags );
        }

		#endregion//internalResolveMonthAppearance

		#endregion // MonthAppearance

		#region DayOfWeekHeader

		#region internalResolveDayOfWeekHeaderAppearance

		private void internalResolveDayOfWeekHeaderAppearance( 
			UltraScheduleControlRoleBase componentRole, 
			DayOfWeekEnum dayOfWeek, 
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedPropFlags )
		{
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;

			UIRole role = null;
			RoleState state1 = RoleState.Normal;

			if ( null != componentRole )
			{
				ResolutionOrderInfo info = componentRole.GetResolutionOrderInfo( );
				useStyleBefore = info.UseStyleBefore;
				useControlInfo = info.UseControlInfo;
				useStyleAfter = info.UseStyleAfter;
				role = componentRole.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleDayOfWeekHeader );
			}

			// -----------------------------------------------------------------------------------------------
			if ( useControlInfo && null != this.daysOfWeekLook )
			{
				if ( this.daysOfWeekLook.Exists( (int)dayOfWeek ) )
				{
					DayOfWeekLook dow = this.daysOfWeekLook[ dayOfWeek ];
					if ( dow.HasHeaderAppearance )
					{
						dow.HeaderAppearance.MergeData( ref appearance, ref requestedPropFlags );

						if ( 0 == requestedPropFlags )
							return;
					}
				}
			}

			// resolve the appearance based on appStyling
			if ( useStyleBefore )
				ApplicationStylingUtilities.ResolveAppearance( role, state1, ref appearance, ref requestedPropFlags );
			
			if ( useControlInfo && this.HasDayOfWeekHeaderAppearance )
			{
				// merge in the appearance data
				this.DayOfWeekHeaderAppearance.MergeData( ref appearance, ref requestedPropFlags );

				// if everything has been resolved then return
				//
				if ( 0 == requestedPropFlags )
					return;
			}

			// resolve the appearance based on appStyling
			if ( useStyleAfter )
				ApplicationStylingUtilities.ResolveAppearance( role, state1, ref appearance, ref requestedPropFlags );
		}

		#endregion//internalResolveDayOfWeekHeaderAppearance

		#endregion//DayOfWeekHeader

        #endregion//Internal Methods   
	}


	#endregion UltraCalendarLook
}
