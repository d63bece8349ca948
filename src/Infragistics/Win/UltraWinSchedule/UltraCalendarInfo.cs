using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Reflection;
using System.Resources;
using Microsoft.Win32;
using System.ComponentModel.Design;
using Infragistics.Win.UltraWinSchedule.Serialization;

using System.Configuration;




using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win;
using System.Security;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraCalendarInfo : Component, IUltraLicensedComponent, IPersistComponentSettings
	{
		#region Methods

        #region OnSubObjectPropChanged

        /// <summary>
        /// Event fired when one of the sub objects of the current object is changed. The information on the changes made to child objects is contained in the passed in <see cref="PropChangeInfo"/> object. Note that it is possible to get more than one object in the path when sub objects of sub objects are modified. For example, if a Day object changed, the <see cref="PropChangeInfo"/> object contained in the event would contain two objects within its path, a Calendar object and a Day object.
        /// </summary>
        /// <param name="propChangeInfo">An instance of <see cref="PropChangeInfo"/> object which encapsulates information on the objects in the source object's path.</param>
        protected virtual void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			if (isResettingYears)
				return;

			if ( this.DesignMode )
			{
				try
				{
					// trigger the PropertyValueChange Event in case of Design-time
					IComponentChangeService componentChanged = GetService(typeof( IComponentChangeService )) as IComponentChangeService;
					if ( componentChanged != null )
					{
						componentChanged.OnComponentChanged(
							this,			// The component that is changing
							null,			// The property who is changing or NULL if a composite change
							null,			// The old value of the property (NULL for the composite change)
							null );		// The new value of the property (NULL for the composite change)
					}
				}
				catch ( System.Exception )
				{
				}
			}

            // if the source is a DaysOfWeekCollection instance - this has potential implications for weeks
			if ( propChangeInfo.Source is DaysOfWeekCollection )
			{
				DayOfWeek dow = propChangeInfo.FindSource( typeof( DayOfWeek ) ) as DayOfWeek;
				if ( null != dow )
				{
					if ( dow.Visible == false || 
						 dow.Enabled == false )
					{
						if( null != this.activeDay )
						{
							if ((int)activeDay.Date.DayOfWeek == (int)dow.DayOfTheWeek)
							{
								DateTime newActiveDateTime = activeDay.Date;
								bool success = this.GetClosestSelectableDate(
									newActiveDateTime,
									ClosestDayToReturn.After,
									ref newActiveDateTime );
							
								this.activeDay = this.GetDay( newActiveDateTime, true );
							}
						}
					}
				}
			}

			// now check if the Enabled propId has changed ?	
			if ( propChangeInfo.FindPropId( PropertyIds.Enabled ) != null )
			{
				Day day = this.ActiveDay;
				if ( day.EnabledResolved == false )
				{
					DateTime newActiveDateTime = day.Date;					
					bool success = this.GetClosestSelectableDate(
						newActiveDateTime,
						ClosestDayToReturn.After,
						ref newActiveDateTime );

					if ( newActiveDateTime != day.Date )
					{
						this.ActiveDay = this.GetDay( newActiveDateTime, true );
					}
				}
			}

			// fire the CalendarInfoChanged event with the property id matching the source
			if ( null != this.CalendarInfoChanged )
			{
				object source = propChangeInfo.Source;

				if ( source.GetType() == typeof( Year ) )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.YearsList );
					return;
				}
				if ( source.GetType() == typeof( AppearancesCollection ) )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.Appearances );
					return;
				}
				if ( source.GetType() == typeof( AppointmentsCollection ) )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.Appointments );
					return;
				}
				if ( source.GetType() == typeof( HolidaysCollection ) )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.Holidays );
					return;
				}
				if ( source.GetType() == typeof( NotesCollection ) )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.Notes );
					return;
				}
				if ( source.GetType() == typeof( DaysOfWeekCollection ) )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.DaysOfWeek );
					return;
				}
				if ( source.GetType() == typeof( DaysOfMonthCollection ) )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.DaysOfMonth );
					return;
				}
				if ( source.GetType() == typeof( DaysOfYearCollection ) )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.DaysOfYear );
					return;
				}
				if ( source.GetType() == typeof( MonthsOfYearCollection ) )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.MonthsOfYear );
					return;
				}
				if ( source.GetType() == typeof( WeeksOfYearCollection ) )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.WeeksOfYear );
					return;
				}
				if ( source.GetType() == typeof( SelectedDateRanges ) )
				{
					PropertyIds itemToFire = ( source == this.SelectedDateRanges )
						? PropertyIds.SelectedDays
						: PropertyIds.AlternateSelectedDays;

					this.FireCalendarInfoChangedEventHelper( propChangeInfo, itemToFire );
					return;
				}
				if ( source.GetType() == typeof( SelectedAppointmentsCollection ) )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.SelectedAppointments );
					return;
				}
				if ( source.GetType() == typeof( SelectedHolidaysCollection ) )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.SelectedHolidays );
					return;
				}
				if ( source.GetType() == typeof( SelectedNotesCollection ) )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.SelectedNotes );
					return;
				}
				if ( source.GetType() == typeof( AppointmentsDataBinding ) )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.DataBindingsForAppointments );
					return;
				}
				if ( source.GetType() == typeof( OwnersDataBinding ) )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.DataBindingsForOwners );
					return;
				}
				if ( source == this.owners )
				{
					if ( this.colorSchemeManager != null )
						this.Outlook2007ColorSchemeManager.IsDirty = true;

					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.Owners );
					return;
				}
				if ( source == this.tasks )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.Tasks );
					return;
				}
				if ( source == this.projects )
				{
					this.FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.Projects );
				}
			}
        }

		#endregion OnSubObjectPropChanged

		#region FireCalendarInfoChangedEventHelper

		private void FireCalendarInfoChangedEventHelper( PropChangeInfo propChangeInfo, PropertyIds propId )
		{
			// the streamer changed - the appointments have to be refetched
			if ( propId == PropertyIds.CalendarInfoStreamer )
			{
				this.Appointments.BumpVersionNumber();
			}

			// a change of the Visible property of an Appointment, Holiday or Note
			// bumps the version of the visible activities
			if ( propId == PropertyIds.Appointments ||
				 propId == PropertyIds.Notes ||
				 propId == PropertyIds.Holidays )
			{
				if ( propChangeInfo != null &&
					 propChangeInfo.Trigger != null && 
					 propChangeInfo.Trigger.PropId is PropertyIds &&
					 (PropertyIds)propChangeInfo.Trigger.PropId == PropertyIds.Visible )
				{
                    visibleActivityVersion++;
                    if (visibleActivityVersion == 0)
                        visibleActivityVersion = int.MinValue;
				}
			}

			// Changing the min/max date requires the engine to refetch everything.
			if ( propId == PropertyIds.MinDate ||
				 propId == PropertyIds.MaxDate )
			{
				this.BumpMinDateMaxDateVersion();
			}

			// Don't fire the event if we are in the process of loading in the
			// contents from the stream.
			if ( loadingDeserializedProps )
				return;

			// Fire the calendarInfoChanged event at this point
			if ( null != CalendarInfoChanged )
			{
				// Create CalendarInfoChangedEventArgs using the PropChangeInfo object
				// FireCalendarInfoChangedEvent will add in the earlier propChangeInfo - as required.
				//
				CalendarInfoChangedEventArgs calendarPropsChangedEvent =
					new CalendarInfoChangedEventArgs( new PropChangeInfo( this, propId, propChangeInfo ) );

				this.OnCalendarInfoChanged( calendarPropsChangedEvent );
			}
		}

		#endregion FireCalendarInfoChangedEventHelper

		#region GetDate

		/// <summary>
		/// Returns a Day object corresponding to the date passed in as a parameter. If that date is new, then this method creates a Day object with that Date and returns it.
		/// </summary>
		/// <param name="date">The date for which the method returns a Day object.</param>
		/// <param name="createIfNull">A value of true causes a new Day object to be created if no Day object with the specified date exists yet; otherwise, false.</param>
		/// <returns>Returns a Day object containing the date passed in as a parameter. If that date does not exist, the method creates a Day object with that date and returns it.</returns>
		public Day GetDay( DateTime date, bool createIfNull )
		{
			return this.GetYear( date.Year ).GetMonth( date.Month ).GetDay( date.Day, createIfNull );
		}

		#endregion GetDate

		#region GetYear

		/// <summary>
		/// Returns a Year object containing the Year passed in as a parameter. If that year is new, then the GetYear() method creates a Year object with that year and returns it.
		/// </summary>
		/// <param name="year">The year of the Year object that the GetYear() method returns.</param>
		/// <returns>The Year object created or retrieved based on the specified year.</returns>
		public Year GetYear( int year )
		{
			if ( this.YearHash.ContainsKey( year.ToString() ) )
			{
				Year yearObject = (Year)this.YearHash[ year.ToString() ];
				yearObject.VerifyInitializeEventWasInvoked( );

				return yearObject;
			}

			Year yearNew = new Year( this, year );
			this.YearHash.Add( year.ToString(), yearNew );

			yearNew.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            yearNew.VerifyInitializeEventWasInvoked();
			
			return yearNew;
		}

		#endregion GetYear

		#region GetMonth

		/// <summary>
		/// Returns a Month object containing the month and year passed in as a parameters. If that month and year are new, then the GetMonth() method creates a new Month object in that month and year, and returns it.
		/// </summary>
		/// <param name="month">An int representing the month of the Month object that the GetMonth() method returns.</param>
		/// <param name="year">An int representing the year of the Month object that the GetMonth() method returns.</param>
		/// <returns>The Month object created or retrieved based on the specified year and month.</returns>
		public Month GetMonth( int month, int year )
		{
			return this.GetYear( year ).GetMonth( month );
		}

		/// <summary>
		/// Returns a Month object containing the month and year passed in as a parameters.
		/// </summary>
		/// <param name="month">An YearMonthEnum member representing the month of the Month object that this overload of the GetMonth() method returns.</param>
		/// <param name="year">An int representing the year of the Month object that this overload of the GetMonth() method returns.</param>
		/// <returns>The Month object created or retrieved using the specified year and month.</returns>
		public Month GetMonth( YearMonthEnum month, int year )
		{
			return this.GetYear( year ).GetMonth( (int)month );
		}

		/// <summary>
		/// Returns a Month object containing the month and year passed in as a parameters.
		/// </summary>
		/// <param name="date">A DateTime instance representing the date for which this returns the corresponding Month object.</param>
		/// <returns>The Month object created or retrieved based on the specified date.</returns>
		public Month GetMonth( DateTime date )
		{
			return this.GetYear( date.Year ).GetMonth( date.Month );
		}

		#endregion GetMonth

		#region GetWeek

		/// <summary>
		/// Returns a Week object containing the week and year passed in as a parameters. If that week and year are new, then the GetWeek() method creates a Week object for that week and year, and returns it.
		/// </summary>
		/// <param name="week">An int representing the week number of the Week object that the method returns.</param>
		/// <param name="year">An int representing the year of the Week object that the method returns.</param>
		/// <returns>The Week object created or retrieved based on its index and the year.</returns>
		public Week GetWeek( int week, int year )
		{
			return this.GetYear( year ).GetWeek( week );
		}

		/// <summary>
		/// Returns a Week object containing the week and year passed in as a parameters. If that week and year are new, then the GetWeek() method creates a Week object for that week and year, and returns it.
		/// </summary>
		/// <param name="date">A DateTime instance representing a 'key' from which the corresponding Week object is extracted from.</param>
		/// <returns>The Week object created or retrieved based on its index and the year.</returns>
		public Week GetWeek( DateTime date )
		{
			int year = date.Year;
			int week = GetWeekNumberForDate( date, out year );

			return this.GetYear( year ).GetWeek( week );
		}

		#endregion GetWeek

		#region GetClosestSelectableDate

		/// <summary>
		/// Returns the closest DateTime that is selectable in the ActiveDay sense.
		/// </summary>
		/// <param name="startDate">The current DateTime being looked at.</param>
		/// <param name="direction">Which direction to go to find closest date.</param>
		/// <param name="closestDate">Place to put result of closest date.</param>
		/// <returns>True if the date could be found, false if not.</returns>
		public bool GetClosestSelectableDate( DateTime startDate,
						ClosestDayToReturn direction, ref DateTime closestDate )
		{
			// if the current date is selectable, AND CurrentDay is a valid option,
			// that becomes the result.
			// checking for IsDateSelectable has a side-effect too - and that is to check
			// that the current date is within the MinDate and MaxDate
			if ( this.IsDateSelectable( startDate ) &&
				( direction & ClosestDayToReturn.CurrentDay ) == ClosestDayToReturn.CurrentDay )
			{
				closestDate = startDate;
				return true;
			}

			// * NOTE: IsDateSelectable does the check for first date
			// and last date(MinDate and MaxDate) checking.

			// if only current day option was allowed and this is not the current date
			// return false - since its not selectable.
			if ( ( direction & ClosestDayToReturn.BeforeOrAfter ) == 0 )
				return false;
			
			// If the date being queried is outside of the MinDate or MaxDateRange(). if these return true
			// return the closest appropriate date
			if ( startDate < this.minDate )
				return this.GetClosestSelectableDate( this.minDate, ClosestDayToReturn.OnOrAfter, ref closestDate );
			if ( startDate > this.maxDate )
				return this.GetClosestSelectableDate( this.maxDate, ClosestDayToReturn.OnOrBefore, ref closestDate );

			try
			{
				// Determine the closest after date if only after was specified
				if ( ( direction & ClosestDayToReturn.BeforeOrAfter ) == ClosestDayToReturn.After )
				{
					DateTime currentDate = startDate;
					do
					{
						currentDate = currentDate.AddDays( 1 );
						if ( IsDateSelectable( currentDate ) )
						{
							// if the current date just found out was selectable, return it.
							closestDate = currentDate;
							return true;
						}
					} while ( currentDate <= this.maxDate );
				}
				else if ( ( direction & ClosestDayToReturn.BeforeOrAfter ) == ClosestDayToReturn.Before )
				{
					// Determine the closest before date if only before was specified
					DateTime currentDate = startDate;
					do
					{
						currentDate = currentDate.AddDays( -1 );
						if ( IsDateSelectable( currentDate ) )
						{
							// if the current date just found out was selectable, return it.
							closestDate = currentDate;
							return true;
						}
					} while ( currentDate >= this.minDate );
				}
				else if ( ( direction & ClosestDayToReturn.BeforeOrAfter ) == ClosestDayToReturn.BeforeOrAfter )
				{
					// Determine the closest either before or after - first 'test' to see which one
					// came closest, and then return it.
					DateTime beforeCurrentDate = startDate;
					DateTime afterCurrentDate = startDate;
					bool goBefore = true;
					bool goAfter = true;

					do
					{
						goBefore = ( beforeCurrentDate != DateTime.MinValue );
						goAfter = ( afterCurrentDate != DateTime.MaxValue );

						if ( goBefore )
						{
							beforeCurrentDate = beforeCurrentDate.AddDays( -1 );
							if ( IsDateSelectable( beforeCurrentDate ) )
							{
								// if the current date just found out was selectable, return it.
								closestDate = beforeCurrentDate;
								return true;
							}
						}
						if ( goAfter )
						{
							afterCurrentDate = afterCurrentDate.AddDays( 1 );
							if ( IsDateSelectable( afterCurrentDate ) )
							{
								// if the current date just found out was selectable, return it.
								closestDate = afterCurrentDate;
								return true;
							}
						}
					} while ( goBefore || goAfter );
				} // goes both before and after.
			} // try
			catch ( System.ArgumentException )
			{
			} // catch

			// Inform that we were unable to find the closest date.
			return false;
		}

		/// <summary>
		/// Returns an instance of Day object that is the closest selectable day.
		/// </summary>
		/// <param name="date">Current Date.</param>
		/// <param name="direction">Direction in which to search for the next selectable day.</param>
		/// <returns></returns>
		public Day GetClosestSelectableDay( DateTime date,
						ClosestDayToReturn direction )
		{
			DateTime closestDate = DateTime.Today;

			// get the closestSelectableDay
			if ( this.GetClosestSelectableDate( date, direction, ref closestDate ) )
			{
				// If an instance was found, return it.
				return GetDay( closestDate, true );
			}

			// Return no value
			return null;
		}

		#endregion GetClosestSelectableDate

		#region ForceZeroSeconds

		internal static DateTime RemoveSeconds( DateTime dateTime )
		{
			// Don't sweat if its already 00:00:00
			if ( dateTime.Second == 0 && dateTime.Millisecond == 0 )
				return dateTime;

			// Construct another datetime with that as the start
			// and return it back.
			return new DateTime( dateTime.Year, dateTime.Month, dateTime.Day,
								dateTime.Hour, dateTime.Minute, 0 );
		}

		#endregion ForceZeroSeconds

		#region RemoveTime

		internal static DateTime RemoveTime( DateTime dateTime )
		{
			return dateTime.Date;
		}

		#endregion RemoveTime

		#region RemoveDate

		internal static DateTime RemoveDate( DateTime dateTime )
		{
			return new DateTime( 2001, 12, 31,
								dateTime.Hour, dateTime.Minute, 0 );
		}

		#endregion RemoveDate

		#region ForceLatestTimeOfDay

		/// <summary>
		/// Returns a DateTime with the time set to the last possible moment in a day.
		/// </summary>
		/// <param name="dateTime">Date for Time to be set to 23:59:59</param>
		/// <returns>A new DateTime with the time set to 23:59:59.</returns>
		public static DateTime ForceLatestTimeOfDay( DateTime dateTime )
		{
			return new DateTime( dateTime.Year, dateTime.Month, dateTime.Day, 23, 59, 59 );
		}

		#endregion ForceLatestTimeOfDay

		#region ForceEarliestTimeOfDay

		/// <summary>
		/// Returns a DateTime with the time set to the earliest possible time of a day.
		/// </summary>
		/// <param name="dateTime">Original Date.</param>
		/// <returns>A new DateTime with the time set to midnight. 0:00:00.</returns>
		public static DateTime ForceEarliestTimeOfDay( DateTime dateTime )
		{
			return dateTime.Date;
		}

		#endregion ForceEarliestTimeOfDay

		#region Load (Stream)

		/// <summary>
		/// Loads Calendar object information from a binary formatted stream.
		/// </summary>
		/// <param name="stream">the stream to read the calendar information from</param>
		/// <param name="categories">an instance of CalendarInfoCategories object</param>
		public void Load( Stream stream,
							CalendarInfoCategories categories )
		{
			// Nothing to load.
			if ( categories == CalendarInfoCategories.none )
				return; // Dont do anything.

			// Initialize a formatter to get a streamerInfo
			BinaryFormatter formatter = new BinaryFormatter();
			CalendarInfoStreamerAllProps streamerInfo = null;

			// Force Formatter to use assembly names
			formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
			formatter.Binder = new Infragistics.Win.UltraWinSchedule.Serialization.Binder();

			streamerInfo = formatter.Deserialize( stream ) as CalendarInfoStreamerAllProps;

			// Invoke the helper only if we got a successful result.
			if ( null != streamerInfo )
				DeSerializationHelper( streamerInfo, categories );

			this.FireCalendarInfoChangedEventHelper( null, PropertyIds.CalendarInfoStreamer );
		}
		#endregion Load (Stream)

		#region Load (String)

		/// <summary>
		/// Loads Calendar object information from a binary formatted file.
		/// </summary>
		/// <param name="filename">file that contains the calendar information</param>
		/// <param name="categories">an instance of CalendarInfoCategories object</param>
		public void Load( string filename,
							CalendarInfoCategories categories)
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
		#endregion Load (String)

		#region Save (Stream)

		/// <summary>
		/// Saves Calendar object information into a binary formatted stream.
		/// </summary>
		/// <param name="stream">the stream to write the calendar information to</param>
		/// <param name="categories">an instance of the CalendarInfoCategories object which represents what 'part' of the CalendarInfo that we want to save</param>
		public void Save( Stream stream,
							CalendarInfoCategories categories )
		{
			this.Save( stream, categories, false );
		}

		/// <summary>
		/// Saves Calendar object information into a binary formatted stream.
		/// </summary>
		/// <param name="stream">the stream to write the calendar information to</param>
		/// <param name="categories">an instance of the CalendarInfoCategories object which represents what 'part' of the CalendarInfo that we want to save</param>
		/// <param name="serializeDatesAsUniversalTime">determines whether dates are written out in local time or universal time. Note: when Appointment.UTCOffset == Int32.MinValue, the LocalAppointmentStart and LocalAppointmentEnd X parameters are written out directly in local time, as they were input by the user.</param>
		public void Save( Stream stream,
							CalendarInfoCategories categories,
							bool serializeDatesAsUniversalTime )
		{
			// Nothing to save.
			if ( categories == CalendarInfoCategories.none )
				return; // Dont do anything.

			// Initialize a CalendarInfoStreamer object
			CalendarInfoStreamerAllProps streamerInfo = new CalendarInfoStreamerAllProps( this, categories );

			// Initialize a formatter to write the streamerInfo
			BinaryFormatter formatter = new BinaryFormatter(
											null, 
											new StreamingContext( 
													StreamingContextStates.Persistence, 
													serializeDatesAsUniversalTime ) );

			// Force Formatter to use assembly names
			formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;

			formatter.Serialize( stream, streamerInfo );
		}
		#endregion Save (Stream)

		#region Save (String)

		/// <summary>
		/// Saves Calendar object information into a binary formatted file.
		/// </summary>
		/// <param name="filename">the file to write the calendar information to</param>
		/// <param name="categories">an instance of the CalendarInfoCategories object which represents what 'part' of the CalendarInfo that we want to save</param>
		public void Save( string filename,
							CalendarInfoCategories categories )
		{
			this.Save( filename, categories, false );
		}

		/// <summary>
		/// Saves Calendar object information into a binary formatted file.
		/// </summary>
		/// <param name="filename">the file to write the calendar information to</param>
		/// <param name="categories">an instance of the CalendarInfoCategories object which represents what 'part' of the CalendarInfo that we want to save</param>
		/// <param name="serializeDatesAsUniversalTime">determines whether dates are written out in local time or universal time. Note: when Appointment.UTCOffset == Int32.MinValue, the LocalAppointmentStart and LocalAppointmentEnd X parameters are written out directly in local time, as they were input by the user.</param>
		public void Save( string filename,
							CalendarInfoCategories categories,
							bool serializeDatesAsUniversalTime )
		{
			FileStream stream = new FileStream( filename, FileMode.Create, FileAccess.Write );
			try
			{
				this.Save( stream, categories, serializeDatesAsUniversalTime );
			}
			finally
			{
				stream.Close();
			}
		}
		#endregion Save (String)

		#region SaveAsXml (Stream)

		/// <summary>
		/// Saves Calendar object information into a xml formatted stream.
		/// </summary>
		/// <param name="stream">the stream to write the calendar information to</param>
		/// <param name="categories">an instance of the CalendarInfoCategories object which represents what 'part' of the CalendarInfo that we want to save</param>
		public void SaveAsXml( Stream stream,
							CalendarInfoCategories categories )
		{
			this.SaveAsXml( stream, categories, false );
		}

		/// <summary>
		/// Saves Calendar object information into a xml formatted stream.
		/// </summary>
		/// <param name="stream">the stream to write the calendar information to</param>
		/// <param name="categories">an instance of the CalendarInfoCategories object which represents what 'part' of the CalendarInfo that we want to save</param>
		/// <param name="serializeDatesAsUniversalTime">determines whether dates are written out in local time or universal time. Note: when Appointment.UTCOffset == Int32.MinValue, the LocalAppointmentStart and LocalAppointmentEnd X parameters are written out directly in local time, as they were input by the user.</param>
		public void SaveAsXml( Stream stream,
								CalendarInfoCategories categories,
								bool serializeDatesAsUniversalTime )
		{
			// Nothing to save.
			if ( categories == CalendarInfoCategories.none )
				return; // Dont do anything.

			// Initialize the CalendarInfoStreamer object.
			CalendarInfoStreamerAllProps streamerInfo = new CalendarInfoStreamerAllProps( this, categories );

			// Initialize a formatter to get a XML Stream
			SoapFormatter formatter = new SoapFormatter(
											null, 
											new StreamingContext( 
													StreamingContextStates.Persistence, 
													serializeDatesAsUniversalTime ) );

			// Force Formatter to use assembly names
			formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;

			formatter.Serialize( stream, streamerInfo );
		}
		#endregion SaveAsXml (Stream)
		
		#region SaveAsXml (String)

		/// <summary>
		/// Saves Calendar object information into a xml formatted file.
		/// </summary>
		/// <param name="filename">the file to write the calendar information to</param>
		/// <param name="categories">an instance of the CalendarInfoCategories object which represents what 'part' of the CalendarInfo that we want to save</param>
		public void SaveAsXml( string filename,
							CalendarInfoCategories categories )

		{
			this.SaveAsXml( filename, categories, false );
		}

		/// <summary>
		/// Saves Calendar object information into a xml formatted file.
		/// </summary>
		/// <param name="filename">the file to write the calendar information to</param>
		/// <param name="categories">an instance of the CalendarInfoCategories object which represents what 'part' of the CalendarInfo that we want to save</param>
		/// <param name="serializeDatesAsUniversalTime">determines whether dates are written out in local time or universal time. Note: when Appointment.UTCOffset == Int32.MinValue, the LocalAppointmentStart and LocalAppointmentEnd X parameters are written out directly in local time, as they were input by the user.</param>
		public void SaveAsXml( string filename,
								CalendarInfoCategories categories,
								bool serializeDatesAsUniversalTime )
		{
			FileStream stream = new FileStream( filename, FileMode.Create, FileAccess.Write );
			try
			{
				this.SaveAsXml( stream, categories, serializeDatesAsUniversalTime );
			}
			finally
			{
				stream.Close();
			}
		}
		#endregion SaveAsXml (String)

		#region LoadFromXml (Stream)

		/// <summary>
		/// Loads Calendar object information from a xml formatted stream.
		/// </summary>
		/// <param name="stream">the stream to read the calendar information from</param>
		/// <param name="categories">an instance of the CalendarInfoCategories object which represents what 'part' of the CalendarInfo that we want to load</param>
		public void LoadFromXml( Stream stream,
							CalendarInfoCategories categories )
		{
			// Nothing to load.
			if ( categories == CalendarInfoCategories.none )
				return; // Dont do anything.

			// Initialize a formatter to get a streamerInfo
			SoapFormatter formatter = new SoapFormatter();
			CalendarInfoStreamerAllProps streamerInfo = null;

			// Force Formatter to use assembly names
			formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
			formatter.Binder = new Infragistics.Win.UltraWinSchedule.Serialization.Binder();

			streamerInfo = formatter.Deserialize( stream ) as CalendarInfoStreamerAllProps;

			// Invoke the helper only if we got a successful result.
			if ( null != streamerInfo )
				DeSerializationHelper( streamerInfo, categories );

			this.FireCalendarInfoChangedEventHelper( null, PropertyIds.CalendarInfoStreamer );
		}
		#endregion LoadFromXml (Stream)

		#region LoadFromXml (String)

		/// <summary>
		/// Loads Calendar object information from a xml formatted file.
		/// </summary>
		/// <param name="filename">Full path to the Xml file to be used in loading.</param>
		/// <param name="categories">The categories or parts that are loaded to the <see cref="UltraCalendarInfo"/>.</param>
		public void LoadFromXml( string filename,
							CalendarInfoCategories categories )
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
		#endregion LoadFromXml (String)

		#region GetAppointmentsInRange

		/// <summary>
		/// Returns a collection of appointments, which fall within the datetime range specified.
		/// </summary>
		/// <param name="startDateTime">the start of the range</param>
		/// <param name="endDateTime">the end of the range</param>
		public AppointmentsSubsetCollection GetAppointmentsInRange( DateTime startDateTime,
			DateTime endDateTime )
		{
			return this.GetAppointmentsInRange( startDateTime, endDateTime, false, true );
		}

		/// <summary>
		/// Returns a collection of appointments, which fall within the datetime range specified, that belong to visible and / or non-visible owners.
		/// </summary>
		/// <param name="startDateTime">the start of the range</param>
		/// <param name="endDateTime">the end of the range</param>
		/// <param name="includeNonVisibleOwners">indicates whether to include appointments for non-visible owners</param>
		public AppointmentsSubsetCollection GetAppointmentsInRange( DateTime startDateTime, DateTime endDateTime,
			bool includeNonVisibleOwners )
		{
			return this.GetAppointmentsInRange( startDateTime, endDateTime, includeNonVisibleOwners, true );
		}

		/// <summary>
		/// Returns a collection of appointments, which fall within the datetime range specified, that belong to visible and / or non-visible owners.
		/// </summary>
		/// <param name="startDateTime">the start of the range</param>
		/// <param name="endDateTime">the end of the range</param>
		/// <param name="includeNonVisibleOwners">indicates whether to include appointments for non-visible owners</param>
		/// <param name="includeVisibleOwners">indicates whether to include appointments for visible owners</param>
		public AppointmentsSubsetCollection GetAppointmentsInRange( DateTime startDateTime, DateTime endDateTime,
			bool includeNonVisibleOwners, bool includeVisibleOwners )
		{
			if ( startDateTime <= endDateTime )
			{
				// gets created such that it'll return Appointments which were created for objects that fell within the appointment range given
				return new AppointmentsSubsetCollection( this, startDateTime, endDateTime,
					false, includeVisibleOwners, includeNonVisibleOwners, null );
			}
			else
			{
				return new AppointmentsSubsetCollection( this, endDateTime, startDateTime,
					false, includeVisibleOwners, includeNonVisibleOwners, null );
			}
		}

		/// <summary>
		/// Returns a collection of appointments, which fall within the datetime range specified.
		/// </summary>
		/// <param name="startDateTime">the start of the range</param>
		/// <param name="endDateTime">the end of the range</param>
		/// <param name="owner">the owner; may be NULL to indicate all</param>
		public AppointmentsSubsetCollection GetAppointmentsInRange( DateTime startDateTime,
			DateTime endDateTime, Owner owner )
		{
			return this.GetAppointmentsInRange( startDateTime, endDateTime, owner, false );
		}

		/// <summary>
		/// Returns a collection of appointments, which fall within the datetime range specified.
		/// </summary>
		/// <param name="startDateTime">the start of the range</param>
		/// <param name="endDateTime">the end of the range</param>
		/// <param name="owner">the owner; may be NULL to indicate all</param>
		/// <param name="adjustAllDayEvents">indicates whether to adjust all day event ranges; if true and
		/// these events fall on a month boundary, they will not be included in the overflow months</param>
		public AppointmentsSubsetCollection GetAppointmentsInRange( DateTime startDateTime,
			DateTime endDateTime, Owner owner, bool adjustAllDayEvents )
		{
			// cache owner as array of owners
			Owner[] owners = (null == owner) ? null : new Owner[] { owner };

			AppointmentsSubsetCollection asc = GetAppointmentsInRange( startDateTime, endDateTime, owners, adjustAllDayEvents );

			// return the handy little subset.
			return asc;
		}

		/// <summary>
		/// Returns a collection of appointments, which fall within the datetime range specified.
		/// </summary>
		/// <param name="startDateTime">the start of the range</param>
		/// <param name="endDateTime">the end of the range</param>
		/// <param name="owners">the owners to return</param>
		public AppointmentsSubsetCollection GetAppointmentsInRange( DateTime startDateTime,
			DateTime endDateTime, Owner[] owners )
		{
			return this.GetAppointmentsInRange( startDateTime, endDateTime, owners, false );
		}

		#region GetAllAppointmentsInRange

		/// <summary>
		/// Returns a collection of appointments, which fall within the datetime range specified.
		/// </summary>
		/// <param name="startDateTime">the start of the range</param>
		/// <param name="endDateTime">the end of the range</param>
		public AppointmentsSubsetCollection GetAllAppointmentsInRange( DateTime startDateTime, DateTime endDateTime )
		{
			// gets created such that it'll return Appointments which were created for objects that fell within the appointment range given
			Owner[] owners = (Owner[])Owners.All;
			if ( startDateTime <= endDateTime )
			{
				return new AppointmentsSubsetCollection( this, startDateTime, endDateTime,
					false, true, true, owners, false );
			}
			else
			{
				return new AppointmentsSubsetCollection( this, endDateTime, startDateTime,
					false, true, true, owners, false );
			}
		}

		#endregion // GetAllAppointmentsInRange

		/// <summary>
		/// Returns a collection of appointments, which fall within the datetime range specified.
		/// </summary>
		/// <param name="startDateTime">the start of the range</param>
		/// <param name="endDateTime">the end of the range</param>
		/// <param name="owners">the owners to return</param>
		/// <param name="adjustAllDayEvents">indicates whether to adjust all day event ranges; if true and
		/// these events fall on a month boundary, they will not be included in the overflow months</param>
		public AppointmentsSubsetCollection GetAppointmentsInRange( DateTime startDateTime, DateTime endDateTime, Owner[] owners, bool adjustAllDayEvents )
		{
			// gets created such that it'll return Appointments which were created for objects that fell within the appointment range given. include visible owners only.
			if ( startDateTime <= endDateTime )
			{
				return new AppointmentsSubsetCollection( this, startDateTime, endDateTime,
					false, true, false, owners, adjustAllDayEvents );
			}
			else
			{
				return new AppointmentsSubsetCollection( this, endDateTime, startDateTime,
					false, true, false, owners, adjustAllDayEvents );
			}
		}

		#endregion GetAppointmentsInRange

		#region GetNotesInRange

		/// <summary>
		/// Returns a collection of notes, which fall within the datetime range specified.
		/// </summary>
		/// <param name="startDateTime">the start of the range</param>
		/// <param name="endDateTime">the end of the range</param>
		public NotesSubsetCollection GetNotesInRange( DateTime startDateTime, DateTime endDateTime )
		{
			// Invoke the overridden constructor, specifying false for non-visible owners.
			return this.GetNotesInRange( startDateTime, endDateTime, false, true );
		}

		/// <summary>
		/// Returns a collection of notes, which fall within the datetime range specified, that belong to visible and / or non-visible owners.
		/// </summary>
		/// <param name="startDateTime">the start of the range</param>
		/// <param name="endDateTime">the end of the range</param>
		/// <param name="includeNonVisibleOwners">indicates whether to include appointments for non-visible owners</param>
		public NotesSubsetCollection GetNotesInRange( DateTime startDateTime, DateTime endDateTime,
			bool includeNonVisibleOwners )
		{
			return this.GetNotesInRange( startDateTime, endDateTime, includeNonVisibleOwners, true );
		}

		/// <summary>
		/// Returns a collection of notes, which fall within the datetime range specified, that belong to visible and / or non-visible owners.
		/// </summary>
		/// <param name="startDateTime">the start of the range</param>
		/// <param name="endDateTime">the end of the range</param>
		/// <param name="includeNonVisibleOwners">indicates whether to include appointments for non-visible owners</param>
		/// <param name="includeVisibleOwners">indicates whether to include appointments for visible owners</param>
		public NotesSubsetCollection GetNotesInRange( DateTime startDateTime, DateTime endDateTime,
			bool includeNonVisibleOwners, bool includeVisibleOwners )
		{			
			if ( startDateTime <= endDateTime )
			{
				return new NotesSubsetCollection( this, startDateTime, endDateTime,
					includeVisibleOwners, includeNonVisibleOwners, null );
			}
			else
			{
				return new NotesSubsetCollection( this, endDateTime, startDateTime,
					includeVisibleOwners, includeNonVisibleOwners, null );
			}
		}

		/// <summary>
		/// Returns a collection of notes, which fall within the datetime range specified.
		/// </summary>
		/// <param name="startDateTime">the start of the range</param>
		/// <param name="endDateTime">the end of the range</param>
		/// <param name="owner">the owner; may be NULL to indicate all</param>
		public NotesSubsetCollection GetNotesInRange( DateTime startDateTime,
			DateTime endDateTime, Owner owner )
		{
			// Just query notes if the owner is empty.
			if ( owner == null )
				return GetNotesInRange( startDateTime, endDateTime );

			// Call the array version of this method
			return GetNotesInRange( startDateTime, endDateTime, new Owner[] { owner } );
		}

		/// <summary>
		/// Returns a collection of notes, which fall within the datetime range specified.
		/// </summary>
		/// <param name="startDateTime">the start of the range</param>
		/// <param name="endDateTime">the end of the range</param>
		/// <param name="owners">the owners to return</param>
		public NotesSubsetCollection GetNotesInRange( DateTime startDateTime,
			DateTime endDateTime, Owner[] owners )
		{
			if ( startDateTime <= endDateTime )
			{
				return new NotesSubsetCollection( this, startDateTime, endDateTime, true, false, owners );
			}
			else
			{
				return new NotesSubsetCollection( this, endDateTime, startDateTime, true, false, owners );
			}
		}
		#endregion GetNotesInRange

		#region GetHolidaysInRange

		/// <summary>
		/// Returns a collection of holidays, which fall within the datetime range specified.
		/// </summary>
		/// <param name="startDateTime">the start of the range</param>
		/// <param name="endDateTime">the end of the range</param>
		public HolidaysSubsetCollection GetHolidaysInRange( DateTime startDateTime, DateTime endDateTime )
		{
			if ( startDateTime <= endDateTime )
			{
				return new HolidaysSubsetCollection( this, startDateTime, endDateTime );
			}
			else
			{
				return new HolidaysSubsetCollection( this, endDateTime, startDateTime );
			}
		}

		#endregion GetHolidaysInRange

		#region DisplayAppointmentDialog

		/// <summary>
		/// Displays the Appointments Dialog for an appointment object passed in.
		/// </summary>
		/// <param name="appointment">A reference to an Appointment.</param>
		public void DisplayAppointmentDialog( Appointment appointment )
		{
			if ( null == appointment )
			{
				throw new ArgumentNullException();
			}

			// Declare a wee helper AppointmentDialog to be shown.
			AppointmentDialog apptDialog = null;

			// Find which is the 'right' appointment dialog to display.
			AppointmentDialog theDialog = ( appointment.apptDialog != null ) ?
											appointment.apptDialog :
											(
											( null != appointment.RecurringAppointmentRoot ) &&
											( null != appointment.RecurringAppointmentRoot.apptDialog )
											) ?
											appointment.RecurringAppointmentRoot.apptDialog :
											null;

			// Dialog does not exist or was disposed.
			// Create a new dialog.
			if ( theDialog == null || theDialog.IsDisposed )
			{
				// Create the event arguments
				DisplayAppointmentDialogEventArgs eventArgs =
					new DisplayAppointmentDialogEventArgs( appointment, true );

				// Fire the event
				OnBeforeDisplayAppointmentDialog( eventArgs );

				// check if event is canceled
				if ( eventArgs.Cancel )
					return;

				// Show a recurrence dialog - if all these conditions are met:
				// 1) the appointment being shown - is a recurring appointment
				// 2) the eventArgs.RecurrenceEditType is none...(which means that the Event wasn't
				//    handled by the user.
				if ( null != appointment.RecurringAppointmentRoot )
				{
					if ( eventArgs.RecurrenceEditType == RecurrenceEditType.None )
					{
						// Open the RecurrenceEditType dialog - and make it
						// to show for Open - not creation.
						RecurrenceEditTypeDialogResult dialogResult = RecurrenceEditTypeDialogResult.Cancel;
						using ( RecurrenceEditTypeDialog rldi = new RecurrenceEditTypeDialog( appointment, RecurrenceEditTypeDialogType.Open ) )
						{
							rldi.StyleSetName = this.StyleSetName;
							rldi.UseAppStyling = this.UseAppStyling;
							if ( null != this.DialogOwner )
								rldi.Owner = this.DialogOwner;
							rldi.ShowDialog( );
							dialogResult = rldi.Result;
						}
						
						if ( dialogResult == RecurrenceEditTypeDialogResult.Cancel )
							return;

						eventArgs.RecurrenceEditType = (RecurrenceEditType)dialogResult;
					}
					if ( eventArgs.RecurrenceEditType == RecurrenceEditType.Series )
						appointment = appointment.RecurringAppointmentRoot;
				}

				// Create an instance of a AppointmentDialog
				apptDialog = new AppointmentDialog( this, appointment, true );

				// Associate the AppointmentDialog with the Appointment.
				appointment.apptDialog = apptDialog;
			} // if appointment doesnt have a dialog created.
			else
			{
				// Use the existing one
				apptDialog = theDialog;
				
				apptDialog.UseAppStyling = this.UseAppStyling;
				apptDialog.StyleSetName = this.StyleSetName;
			}


			// Show the AppointmentDialog; restore it first if it is minimized.
			try
			{
				if ( apptDialog.WindowState == FormWindowState.Minimized )
					apptDialog.WindowState = FormWindowState.Normal;

				apptDialog.Show( );
				apptDialog.Activate( );
			}
			catch
			{
			}
		}

		#endregion DisplayAppointmentDialog

		#region DisplayNewAppointment

		/// <summary>
		/// Displays the Appointments Dialog to create a new appointment in the specified date range.
		/// </summary>
		/// <param name="startDate">The StartDate of the Appointment.</param>
		/// <param name="endDate">The EndDate of the Appointment.</param>
		/// <param name="allDayEvent">typically indicating whether the appointment is an all day event but can be used for anything</param>
		public void DisplayAppointmentDialog( DateTime startDate, DateTime endDate, bool allDayEvent )
		{
			// Call the other overload passing up the owner as null.
			this.DisplayAppointmentDialog( startDate, endDate, allDayEvent, null );
		}

		/// <summary>
		/// Displays the Appointments Dialog to create a new appointment in the specified date range.
		/// </summary>
		/// <param name="startDate">The StartDate of the Appointment.</param>
		/// <param name="endDate">The EndDate of the Appointment.</param>
		/// <param name="allDayEvent">typically indicating whether the appointment is an all day event but can be used for anything</param>
		/// <param name="owner">the owner; may be NULL for a new, unowned appointment</param>
		public void DisplayAppointmentDialog( DateTime startDate, DateTime endDate,
											 bool allDayEvent, Owner owner )
		{
			// Create an appointment with that specific date range.
			Appointment appointment = new Appointment( startDate, endDate );
			appointment.AllDayEvent = allDayEvent;

			// set owner to the new appointment
			if ( null != owner )
				appointment.Owner = owner;

			// Fire off the displayAppointmentDialog event, since we now
			// have the opportunity to put some parameters in the EventArgs.
			DisplayAppointmentDialogEventArgs eventArgs =
					new DisplayAppointmentDialogEventArgs( appointment, false );

			// Fire the event
			OnBeforeDisplayAppointmentDialog( eventArgs );

			// check if event is canceled
			if ( eventArgs.Cancel )
			{
				// Get rid of the new appointment created by default if its not the actual one.
				if ( false == Appointments.Contains( eventArgs.Appointment ) )
					appointment.Dispose( );
				
				// Return out as nothing to display.
				return;
			}

			// Show the AppointmentDialog now - if it was not cancelled from being opened.
			try
			{
				AppointmentDialog apptDialog = new AppointmentDialog( this, appointment, false );
				apptDialog.Show( );
			}
			catch
			{
			}
		}
		#endregion DisplayNewAppointment
		
		#endregion Methods
	}
}
