using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;
using System.ComponentModel;

using System.Reflection;
using System.Security.Permissions;
using System.Security;

using Infragistics.Win.UltraWinSchedule.MonthViewSingle;

using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win;
using System.Security.Principal;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Win.Misc;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;


namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A UltraScheduleControlBase component that displays Scheduling information and objects in a simple form where only a single
	/// month is displayed
	/// </summary>
	/// <seealso cref="Items"/>
	/// <seealso cref="Holidays"/>
	/// <seealso cref="MonthViewSingle"/>
	/// <seealso cref="SelectedItems"/>
	/// <seealso cref="Week"/>
	/// <seealso cref="Year"/>
	/// <seealso cref="Year.GetWeek"/>
	/// <seealso cref="Year.Weeks"/>
	/// <seealso cref="WeekOfYearHeaderStyle"/>
	[System.Drawing.ToolboxBitmap(typeof(Infragistics.Win.UltraWinSchedule.UltraCalendarInfo), "ToolboxBitmaps.CLR2.UltraMonthViewSingle.bmp")]
	[Designer( "Infragistics.Win.UltraWinSchedule.UltraMonthViewSingleDesigner, Infragistics.Win.v10.1.Design, Version=10.1.20101.1008, Culture=neutral" )]				
	[DefaultProperty("Name")]
	[DefaultEvent("Click")]
	[LocalizedDescription("LD_UltraMonthViewSingle")]
	public class UltraMonthViewSingle : UltraMonthViewSingleBase, IUltraLicensedComponent
	{
		#region Constants

		private const UIElementBorderStyle defaultBorderStyleDayOfWeekHeader = UIElementBorderStyle.Default;
		private const UIElementBorderStyle defaultBorderStyleWeekNumber = UIElementBorderStyle.Default;
		private const DayDisplayStyleEnum defaultDayOfWeekHeaderDisplayStyle = DayDisplayStyleEnum.Auto;
		private const bool defaultDayOfWeekHeadersVisible = true;
		private const int defaultScrollChangeLarge = 5;
		private const int defaultVisibleWeeks = 5;
		private const WeekendDisplayStyleEnum defaultWeekendDisplayStyle = WeekendDisplayStyleEnum.Default;
		private const bool defaultWeekNumbersVisible = false;
		private const YearDisplayStyleEnum defaultYearDisplayStyle = YearDisplayStyleEnum.FirstDayOfYear;

		internal static readonly DateTime		DATE_FOR_TEXT_MEASUREMENT	= new DateTime( 1999, 10, 10 );
		internal const string					GENERIC_WEEK_HEADER_MEASUREMENT_TOKEN = "WeekHeaderSize";

		internal const int WEEK_HEADER_PADDING = 2;
		internal const int PRE_WEEK_AREA_PADDING = 3;

		#endregion Constants

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the UltraMonthViewSingle class.
		/// </summary>
		public UltraMonthViewSingle()
		{
			// A missing license file is ignored, so the control can still be constructed. license
			// then stays null, and Dispose allows for that.
			try 
			{
				license  = LicenseManager.Validate( typeof( Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle ), this ) as Infragistics.Shared.UltraLicense;
			}
			catch ( System.IO.FileNotFoundException )
			{
			}

			this.mainElement = new UltraMonthViewSingleUIElement( this );

			this.SetBoundsCore( 0, 0, 300, 225, BoundsSpecified.All );
		}


		#endregion Constructors

		#region Fields

		private UltraMonthViewSingleUIElement		mainElement;
		private UIElementBorderStyle						borderStyleDayOfWeekHeader;
		private UIElementBorderStyle						borderStyleWeekNumber;
		private DayDisplayStyleEnum			dayOfWeekHeaderDisplayStyle;
		private bool						dayOfWeekHeadersVisible = true;
		private static readonly object		EVENT_DAYOFWEEKHEADERCLICKED	= new object( );
		private static readonly object		EVENT_AFTERPERFORMACTION		= new object( );
		private static readonly object		EVENT_BEFOREPERFORMACTION		= new object( );
		private static readonly object		EVENT_WEEKHEADERCLICKED			= new object();
		private bool						recalcFirstVisibleDay			= true;
		private bool						weekNumbersVisible;
		private KeyActionMappings			keyActionMappings;
		private DateTime					firstVisibleDay;
		private WeekendDisplayStyleEnum		weekendDisplayStyle;
		private DateTime					scrollDate;
		private int							scrollChangeLarge = 5;
		private int							visibleWeeks = 5;
		private YearDisplayStyleEnum		yearDisplayStyle;
		private bool						sendAccessibilityFocusEventOnPaint;
		private MonthViewSingleBorderStyleCache	borderStyleCache;

		private WeekHeaderDisplayStyle weekHeaderDisplayStyle;

		#endregion Fields

		#region About Dialog Properties
        
		/// <summary>
		/// Used by property grid to access the information displayed in the 'About Dialog'
		/// </summary>
		[	
		DesignOnly(true), 
		LocalizedDescription("LD_UltraMonthViewSingle_P_About"),
		LocalizedCategory("LC_Design"),
		Editor(typeof(Infragistics.Shared.AboutDialogEditor),typeof(System.Drawing.Design.UITypeEditor)),
		ParenthesizePropertyName(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable( EditorBrowsableState.Never )
		]
		public object About
		{
			get
			{
				return null;
			}
		}

		#endregion About Dialog Properties

		#region IUltraLicensedComponent Members

		Infragistics.Shared.UltraLicense IUltraLicensedComponent.License
		{
			get{ return this.license; }
		}


		#endregion IUltraLicensedComponent Members

		#region Methods

		#region CalendarInfo Overrides

		internal override KeyActionMappingsBase GetKeyActionMappings( )
		{
			return this.KeyActionMappings;
		}

		internal override long GetCurrentState()
		{
			return (long)this.CurrentState;
		}

		/// <summary>
		/// Only the license is released here. Everything else is released by the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (null != this.license))
			{
				this.license.Dispose();
				this.license = null;
			}

			base.Dispose (disposing);
		}

		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				return this.mainElement;
			}
		}

		#endregion CalendarInfo Overrides

		#region Properties


		/// <summary>
		/// Returns an <see cref="UltraMonthViewSingleState"/> enumeration that represents the state of the UltraMonthViewSingle.
		/// </summary>
		[ Browsable(false) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public UltraMonthViewSingleState CurrentState
		{
			// The state is a set of flag bits that KeyActionMappings checks before allowing any
			// action, so a key only works when the required bits are present. A missing bit here
			// silently disables its mapped actions.
			get
			{
				long currentState = 0;

				if ( this.CalendarInfo.ActiveDay != null )
					currentState |= (long)UltraMonthViewSingleState.HasActiveDay;
				if ( this.EditorInfoProvider.IsInEditMode )
					currentState |= (long)UltraMonthViewSingleState.IsInEditMode;
				if ( ! ( this.pivotItem is Day ) && ! ( this.pivotItem is Week ) && this.pivotItem != null )
					currentState |= (long)UltraMonthViewSingleState.IsPivotItemAnAppointment;
				if ( this.pivotItem is Day )
					currentState |= (long)UltraMonthViewSingleState.IsPivotItemADay;
				// These comparisons read CalendarInfo.ActiveDay.Date without a null check, so this
				// getter expects a CalendarInfo with an active day.
				if ( this.RemoveTime( this.GetFirstVisibleDayAsDateTime() ) == this.RemoveTime( this.CalendarInfo.ActiveDay.Date ) )
					currentState |= (long)UltraMonthViewSingleState.IsActiveDayAtFirstVisibleDay;
				if ( this.GetFirstVisibleDateInWeekFromDate( this.CalendarInfo.ActiveDay.Date ).Date == this.CalendarInfo.ActiveDay.Date.Date )
					currentState |= (long)UltraMonthViewSingleState.IsActiveDayAtFirstVisibleDayInWeek;
				if ( this.RemoveTime( this.GetLastVisibleDayAsDateTime() ) == this.RemoveTime( this.CalendarInfo.ActiveDay.Date ) )
					currentState |= (long)UltraMonthViewSingleState.IsActiveDayAtLastVisibleDay;
				// The flag names do not match the tests: IsActiveDayFriday is set for a Saturday
				// pivot under compressed weekends, and IsActiveDaySaturday for a Sunday one. These
				// are the bits that the key mappings test.
				if ( this.pivotItem is Day && ((Day)this.pivotItem).DayOfWeek.DayOfTheWeek == DayOfWeekEnum.Saturday && this.WeekendDisplayStyleResolved == WeekendDisplayStyleEnum.Compressed )
					currentState |= (long)UltraMonthViewSingleState.IsActiveDayFriday;
				if ( this.pivotItem is Day && ((Day)this.pivotItem).DayOfWeek.DayOfTheWeek == DayOfWeekEnum.Sunday && this.WeekendDisplayStyleResolved == WeekendDisplayStyleEnum.Compressed )
					currentState |= (long)UltraMonthViewSingleState.IsActiveDaySaturday;
				if ( this.CalendarInfo.SelectedAppointments.Count > 0 )
					currentState |= (long)UltraMonthViewSingleState.HasSelectedActivities;
				if ( this.CalendarInfo.SelectedAppointments.Count <= 0 && this.CalendarInfo.SelectedHolidays.Count <= 0 && this.CalendarInfo.SelectedNotes.Count <= 0)
					currentState |= (long)UltraMonthViewSingleState.HasNoSelectedActivities;
				if ( this.AutoAppointmentDialog )
					currentState |= (long)UltraMonthViewSingleState.AutoAppointmentDialog;
				// Locked appointments and locked notes share the single IsAppointmentLocked bit.
				if (pivotItem is Appointment && ((Appointment)pivotItem).LockedResolved)
					currentState |= (long)UltraMonthViewSingleState.IsAppointmentLocked;
				if (pivotItem is Note && ((Note)pivotItem).LockedResolved)
					currentState |= (long)UltraMonthViewSingleState.IsAppointmentLocked;
				if (this.CalendarInfo.NextDayIsInMinMaxRange)
					currentState |= (long)UltraMonthViewSingleState.NextDayIsInMinMaxRange;
				if (this.CalendarInfo.PreviousDayIsInMinMaxRange)
					currentState |= (long)UltraMonthViewSingleState.PreviousDayIsInMinMaxRange;
				if (this.EditorInfoProvider.IsInEditMode && this.editModeActivity != null)
				{
					if (this.editModeActivity is Appointment)
						currentState |= (long)UltraMonthViewSingleState.IsEditingAppointment;
					else if (this.editModeActivity is Note)
						currentState |= (long)UltraMonthViewSingleState.IsEditingNote;
				}

				return (UltraMonthViewSingleState)currentState;
			}
		}


		/// <summary>
		/// Processes the specified action.
		/// </summary>
		/// <param name="actionCode">A number representing a valid action code</param>
		/// <param name="shiftKeyDown">True if the shift key is down; false otherwise</param>
		/// <param name="ctlKeyDown">True if the control key is down; false otherwise</param>
		/// <returns>True if the action has been handled; otherwise false</returns>
		internal protected virtual bool PerformKeyAction( Enum actionCode, bool shiftKeyDown, bool ctlKeyDown )
		{
			// The action is checked against the current state here and again inside PerformAction.
			// The cast assumes actionCode is an UltraMonthViewSingleAction.
			if ( !( this.KeyActionMappings.IsActionAllowed( actionCode, (long)CurrentState ) ) )
				return false;

			return this.PerformAction( (UltraMonthViewSingleAction)actionCode, shiftKeyDown, ctlKeyDown );
		}

		/// <summary>
		/// Performs the specified action
		/// </summary>
		/// <param name="actionCode">The <see cref="UltraMonthViewSingleAction"/> the control should perform</param>
		/// <param name="shift">If True then shift was down when action occurred</param>
		/// <param name="control">If True then control was down when action occurred</param>
		/// <returns>If True then the action was successful </returns>
		public virtual bool PerformAction( UltraMonthViewSingleAction actionCode, bool shift, bool control )
		{
			// If the action is not allowed then return false;

			if ( !(this.KeyActionMappings.IsActionAllowed( actionCode, (long)CurrentState ) ) )
				return false;

			BeforeMonthViewSinglePerformActionEventArgs e = new BeforeMonthViewSinglePerformActionEventArgs( actionCode );

			// fire before perform event
			this.OnBeforePerformAction( e );

			if (e.Cancel)
				return false;

			bool returnVal = this.PerformKeyActionHelper( actionCode, shift, control );

			// fire after perform event
			AfterMonthViewSinglePerformActionEventArgs e2 = new AfterMonthViewSinglePerformActionEventArgs( actionCode );
			this.OnAfterPerformAction( e2 );

			return returnVal;
		}

		/// <summary>
		/// This carries out one action after it has been allowed. It returns true when the action
		/// was handled. A refusal to leave edit mode returns false.
		/// </summary>
		private bool PerformKeyActionHelper( UltraMonthViewSingleAction actionCode, bool shift, bool control )
		{
			Infragistics.Shared.ISelectableItem item = null;

			switch ( actionCode )
			{

				case UltraMonthViewSingleAction.ScrollDownByLargeChange:
					this.ScrollControl( this.ScrollChangeLarge, false, ScrollEventType.LargeIncrement, true );
					return true;
				case UltraMonthViewSingleAction.ScrollUpByLargeChange	:
					this.ScrollControl( this.ScrollChangeLarge, true, ScrollEventType.LargeDecrement, true );
					return true;

				// Tab walks through activities below the pivot. When none remain in the visible
				// range, it wraps to the first activity found from the first visible day. The old
				// pivot is unselected first so only one activity stays selected.
				case UltraMonthViewSingleAction.NextActivityByTab :

					item = this.GetNextVisibleActivity( false );

					// get next visible activity on next visible date
					if ( this.pivotItem is Appointment || this.pivotItem is Note || this.pivotItem is Holiday)
						if ( this.pivotItem.IsSelected ) this.GetSelectionManager().UnselectItem( this.pivotItem, false );

					if ( item == null )
						item = this.GetNextVisibleActivity( this.GetFirstVisibleDayAsDateTime(), false );

					if ( item != null )
					{
						this.GetSelectionManager().SelectItem( item, true );
						this.GetSelectionManager().SetPivotItem( item, false );
						// Holidays are never edited in place. Locked notes and appointments are
						// only selected, because editing them is not allowed. Everything else goes
						// straight into the editor.
						if (!(item is Holiday))
						{
							Note note = item as Note;
							if (note != null && note.LockedResolved)
							{
								note.Selected = true;
								return true;
							}

							Appointment app = item as Appointment;
							if (app != null && app.LockedResolved)
							{
								app.Selected = true;
								return true;
							}

							this.EditActivity( item, false );
						}
						else
						{
							// When there is no next editable item, Tab commits any open edit. If
							// the editor refuses to close, for example because the commit failed,
							// the action reports failure.
							this.EditorInfoProvider.ExitEditMode( false, true );
							if (this.EditorInfoProvider.IsInEditMode)
								return false;
						}
					}
					else
					{
						this.EditorInfoProvider.ExitEditMode( false, true );
						if (this.EditorInfoProvider.IsInEditMode)
							return false;
					}

					return true;


				// This mirrors NextActivityByTab, searching upward and wrapping from the last
				// visible day.
				case UltraMonthViewSingleAction.PreviousActivityByTab :           

					item = this.GetNextVisibleActivity( true );
                                                       
					// get next visible activity on next visible date
					if ( this.pivotItem is Appointment || this.pivotItem is Note || this.pivotItem is Holiday)
						if ( this.pivotItem.IsSelected ) this.GetSelectionManager().UnselectItem( this.pivotItem, false );

					if ( item == null )
						item = this.GetNextVisibleActivity( this.GetLastVisibleDayAsDateTime(), true );

					if ( item != null )
					{
						this.GetSelectionManager().SelectItem( item, true );
						this.GetSelectionManager().SetPivotItem( item, false );
						if (!(item is Holiday))
						{
							Note note = item as Note;
							if (note != null && note.LockedResolved)
							{
								note.Selected = true;
								return true;
							}

							Appointment app = item as Appointment;
							if (app != null && app.LockedResolved)
							{
								app.Selected = true;
								return true;
							}

							this.EditActivity( item, false );

						}
						else
						{
							this.EditorInfoProvider.ExitEditMode( false, true );
							if (this.EditorInfoProvider.IsInEditMode)
								return false;
						}
					}
					else
					{
						this.EditorInfoProvider.ExitEditMode( false, true );
						if (this.EditorInfoProvider.IsInEditMode)
							return false;
					}

					return true;

				case UltraMonthViewSingleAction.EnterEditMode :
					if ( this.pivotItem!= null && !(this.pivotItem is Holiday))
						this.EditActivity( this.pivotItem, false );
					return true;
			     
				case UltraMonthViewSingleAction.ExitEditModeAndSaveChanges :
					this.EditorInfoProvider.ExitEditMode( false, true );
					return !this.EditorInfoProvider.IsInEditMode ;

				// Changes are discarded first. An appointment whose subject is still empty after
				// cancelling is then removed, so a new appointment abandoned before typing does
				// not remain as a blank entry.
				case UltraMonthViewSingleAction.ExitEditModeAndCancelChanges :
					this.EditorInfoProvider.ExitEditMode( false, false );
					if ( this.pivotItem != null && this.pivotItem is Appointment && ((Appointment)this.pivotItem).Subject.Length == 0)
						this.CalendarInfo.Appointments.Remove( this.pivotItem as Appointment );
					return !this.EditorInfoProvider.IsInEditMode ;

				case UltraMonthViewSingleAction.RemoveSelectedActivities :
					this.RemoveSelectedActivities();
					return true;

				case UltraMonthViewSingleAction.DisplayAppointmentDialog :
					this.DisplayAppointmentDialog();
					return true;

				// The new appointment becomes the pivot item, and is then opened straight into
				// edit mode.
				case UltraMonthViewSingleAction.AddNewAppointment:
					this.AddNewAppointmentForSelectedDays();
					if ( this.pivotItem!= null && !(this.pivotItem is Holiday))
						this.EditActivity( this.pivotItem, false );
					return true;

				// Every other action is day navigation or selection. The target day is passed to
				// the selection strategy, which applies shift/ctrl semantics. Toggle is honoured
				// only for ToggleDaySelection with ctrl held. Update forces a repaint straight
				// away so the moved highlight shows before the next message.
				default :
				{
					item = this.GetSelectableItem( actionCode, shift, control );
					if ( item != null )
					{
						ISelectionStrategy strategy = this.GetSelectionManager().GetSelectionStrategy( item );
						if ( strategy != null )
						{
							bool toggle = false;
							if ( actionCode == UltraMonthViewSingleAction.ToggleDaySelection )
								toggle = true;
							if ( !control )
								toggle = false;
							
							bool processed = strategy.ProcessKeyBoardItem( item, shift, control, toggle );

							if ( processed )
								this.Update();

							return processed;
						}
					}
					break;
				}
			}

			return false;
		}

		#endregion Properties

		#region Events


		/// <summary>
		/// Event triggered when the DayOfWeek header is clicked.
		/// </summary>
		[ LocalizedDescription("LD_UltraMonthViewSingle_E_DayOfWeekHeaderClicked") ]
		public event DayOfWeekHeaderClickedEventHandler DayOfWeekHeaderClicked
		{
			add
			{
				this.Events.AddHandler( UltraMonthViewSingle.EVENT_DAYOFWEEKHEADERCLICKED, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraMonthViewSingle.EVENT_DAYOFWEEKHEADERCLICKED, value );
			}
		}

		/// <summary>
		/// Called when an action from the UltraMonthViewSingle happens
		/// </summary>
		/// <seealso cref="AfterMonthViewSinglePerformActionEventArgs"/>
		[ LocalizedDescription("LD_UltraMonthViewSingle_E_AfterPerformAction") ]
		public event AfterMonthViewSinglePerformActionEventHandler AfterPerformAction
		{
			add
			{
				this.Events.AddHandler( UltraMonthViewSingle.EVENT_AFTERPERFORMACTION, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraMonthViewSingle.EVENT_AFTERPERFORMACTION, value );
			}
		}

		/// <summary>
		/// Called when an action is going to be performed from the UltraMonthViewSingle
		/// </summary>
		/// <seealso cref="BeforeMonthViewSinglePerformActionEventArgs"/>
		[ LocalizedDescription("LD_UltraMonthViewSingle_E_BeforePerformAction") ]
		public event BeforeMonthViewSinglePerformActionEventHandler BeforePerformAction
		{
			add
			{
				this.Events.AddHandler( UltraMonthViewSingle.EVENT_BEFOREPERFORMACTION, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraMonthViewSingle.EVENT_BEFOREPERFORMACTION, value );
			}
		}

		/// <summary>
		/// Event triggered when the Week header is clicked.
		/// </summary>
		[LocalizedDescription("UltraMonthViewSingle_E_WeekHeaderClicked")]
		public event WeekHeaderClickedEventHandler WeekHeaderClicked
		{
			add
			{
				this.Events.AddHandler(UltraMonthViewSingle.EVENT_WEEKHEADERCLICKED, value);
			}
			remove
			{
				this.Events.RemoveHandler(UltraMonthViewSingle.EVENT_WEEKHEADERCLICKED, value);
			}
		}

		/// <summary>
		/// Called when the <see cref="DayOfWeekHeaderClicked"/> event has occurred.
		/// </summary>
		/// <param name="e">A <see cref="DayOfWeekHeaderClickedEventArgs"/> that contains the event data.</param>
		protected internal virtual void OnDayOfWeekHeaderClicked( DayOfWeekHeaderClickedEventArgs e )
		{
			DayOfWeekHeaderClickedEventHandler handler = (DayOfWeekHeaderClickedEventHandler)this.Events[ EVENT_DAYOFWEEKHEADERCLICKED ];

			if ( handler == null )
				return;

			if ( false == this.EventManager.CanFireEvent( UltraMonthViewSingleEventIds.DayOfWeekHeaderClicked ) )
				return;

			this.EventManager.IncrementInProgress( UltraMonthViewSingleEventIds.DayOfWeekHeaderClicked );

			try
			{
				handler( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress( UltraMonthViewSingleEventIds.DayOfWeekHeaderClicked );
			}
		}

		/// <summary>
		/// Called when the <see cref="WeekHeaderClicked"/> event has occurred.
		/// </summary>
		/// <param name="e">A <see cref="WeekHeaderClickedEventArgs"/> that contains the event data.</param>
		protected internal virtual void OnWeekHeaderClicked(WeekHeaderClickedEventArgs e)
		{
			WeekHeaderClickedEventHandler handler = (WeekHeaderClickedEventHandler)this.Events[EVENT_WEEKHEADERCLICKED];

			if (handler == null)
				return;

			if (false == this.EventManager.CanFireEvent(UltraMonthViewSingleEventIds.WeekHeaderClicked))
				return;

			this.EventManager.IncrementInProgress(UltraMonthViewSingleEventIds.WeekHeaderClicked);

			try
			{
				handler(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(UltraMonthViewSingleEventIds.WeekHeaderClicked);
			}
		}

		/// <summary>
		/// Fires the AfterPerformAction event
		/// </summary>
		/// <param name="e">The event object</param>
		protected virtual void OnAfterPerformAction( AfterMonthViewSinglePerformActionEventArgs e )
		{
			if ( null == e )
				throw new ArgumentNullException( Shared.SR.GetString( "LE_ArgumentNullException_59" ) );

			AfterMonthViewSinglePerformActionEventHandler handler = (AfterMonthViewSinglePerformActionEventHandler)this.Events[ EVENT_AFTERPERFORMACTION ];

			if ( handler == null )
				return;

			if ( false == this.EventManager.CanFireEvent( UltraMonthViewSingleEventIds.AfterPerformAction ) )
				return;

			this.EventManager.IncrementInProgress( UltraMonthViewSingleEventIds.AfterPerformAction );

			try
			{
				handler( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress( UltraMonthViewSingleEventIds.AfterPerformAction );
			}
		}

		/// <summary>
		/// Fires the OnBeforePerformAction event
		/// </summary>
		/// <param name="e">The event object</param>
		protected virtual void OnBeforePerformAction( BeforeMonthViewSinglePerformActionEventArgs e )
		{
			if ( null == e )
				throw new ArgumentNullException( Shared.SR.GetString( "LE_ArgumentNullException_59" ) );

			BeforeMonthViewSinglePerformActionEventHandler handler = (BeforeMonthViewSinglePerformActionEventHandler)this.Events[ EVENT_BEFOREPERFORMACTION ];

			if ( handler == null )
				return;

			if ( false == this.EventManager.CanFireEvent( UltraMonthViewSingleEventIds.BeforePerformAction ) )
				return;

			this.EventManager.IncrementInProgress( UltraMonthViewSingleEventIds.BeforePerformAction );

			try
			{
				handler( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress( UltraMonthViewSingleEventIds.BeforePerformAction );
			}
		}
		
		#region Mouse Methods

		private UIElement GetAppointmentUIElementFromPoint( int x, int y )
		{
			Point pt = new Point( x, y );

			UIElement element = this.ControlUIElement.ElementFromPoint( pt );

			if ( element == null )
				return null;

			if ( element is SingleDayAppointmentUIElement || element is MultiDayAppointmentUIElement )
				return element;

			for ( UIElement tmpElement = element.Parent; tmpElement != null; tmpElement = tmpElement.Parent )
			{
				if ( tmpElement is SingleDayAppointmentUIElement || tmpElement is MultiDayAppointmentUIElement )
					return tmpElement;
			}

			return null;
		}

		private UIElement GetHolidayUIElementFromPoint( int x, int y )
		{
			Point pt = new Point( x, y );

			UIElement element = this.ControlUIElement.ElementFromPoint( pt );

			if ( element == null )
				return null;

			if ( element is SingleDayHolidayUIElement || element is MultiDayHolidayUIElement )
				return element;

			for ( UIElement tmpElement = element.Parent; tmpElement != null; tmpElement = tmpElement.Parent )
			{
				if ( tmpElement is SingleDayHolidayUIElement || tmpElement is MultiDayHolidayUIElement )
					return tmpElement;
			}

			return null;
		}

		private UIElement GetNoteUIElementFromPoint( int x, int y )
		{
			Point pt = new Point( x, y );

			UIElement element = this.ControlUIElement.ElementFromPoint( pt );

			if ( element == null )
				return null;

			if ( element is NoteUIElement )
				return element;

			for ( UIElement tmpElement = element.Parent; tmpElement != null; tmpElement = tmpElement.Parent )
			{
				if ( tmpElement is NoteUIElement )
					return tmpElement;
			}

			return null;
		}

		#endregion Mouse Methods

		#endregion Events

		#region Overrides

		protected override void InitializeScrollbar( )
		{
			this.VerticalScrollBar.SmallChange = this.ScrollChangeSmall;
			this.VerticalScrollBar.LargeChange = this.ScrollChangeLarge;

			this.VerticalScrollBar.Maximum = 109;
			this.VerticalScrollBar.Minimum = 0;
			this.VerticalScrollBar.Value = ( this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Minimum ) / 2;
			this.lastScrollValue = this.VerticalScrollBar.Value;

			// A default DateTime (0001-01-01) means no scroll anchor has been set yet. Only in
			// that case is the anchor taken from the current first visible day, so re-initializing
			// the scroll bar does not move an existing anchor.
			if (this.scrollDate.Year == 1 && this.scrollDate.Month == 1 && this.scrollDate.Day == 1)
			{
				this.FirstScrollDate = this.GetFirstVisibleDayAsDateTime();
				this.scrollDate = this.FirstScrollDate;
			}
		}

		/// <summary>
		/// The last visible date is read from the built element tree, taking the last DayUIElement
		/// in the last week row. If the elements do not exist yet, it falls back to the first
		/// visible day.
		/// </summary>
		internal override DateTime GetLastVisibleDayAsDateTime()
		{
			if ( this.ControlUIElement == null )
				return this.GetFirstVisibleDayAsDateTime();

			MonthAreaUIElement monthArea = this.ControlUIElement.GetDescendant( typeof( MonthAreaUIElement ) ) as MonthAreaUIElement;

			if ( monthArea == null )
				return this.GetFirstVisibleDayAsDateTime();

			for ( int i = monthArea.ChildElements.Count - 1; i >= 0; i-- )
			{
				if ( monthArea.ChildElements[ i ] is WeekUIElement )
				{
					WeekUIElement weekElement = (WeekUIElement)monthArea.ChildElements[ i ];

					for ( int j = weekElement.ChildElements.Count - 1; j >= 0; j-- )
					{
						if ( weekElement.ChildElements[ j ] is DayUIElement )
						{
							return ( (DayUIElement)weekElement.ChildElements[ j ] ).Date;
						}
					}
				}
			}

			return this.GetFirstVisibleDayAsDateTime();
		}

		protected override UIElement GetUIElementFromAppointment(Appointment appointment)
		{
			MonthAreaUIElement monthArea = this.GetCalendarContainerElement().GetDescendant(typeof(MonthAreaUIElement)) as MonthAreaUIElement;
			
			if (null == monthArea)
				return null;

			foreach (UIElement element in monthArea.ChildElements)
			{
				if (!(element is WeekUIElement))
					continue;

				WeekUIElement week = (WeekUIElement)element;

				foreach (UIElement el in week.ChildElements)
				{
					// check for a multi day appointment
					if (el is MultiDayAppointmentUIElement && ((MultiDayAppointmentUIElement)el).Appointment == appointment)
						return el;

					if (el is DayUIElement)
					{
						DayUIElement day = (DayUIElement)el;

						foreach (UIElement ele in day.ChildElements)
						{
							if (ele is SingleDayAppointmentUIElement && ((SingleDayAppointmentUIElement)ele).Appointment == appointment)
								return ele;
						}
					}
				}
			}

			return null;
		}

		protected override UIElement GetUIElementFromHoliday(Holiday holiday)
		{
			MonthAreaUIElement monthArea = this.GetCalendarContainerElement().GetDescendant(typeof(MonthAreaUIElement)) as MonthAreaUIElement;
			
			if (null == monthArea)
				return null;

			foreach (UIElement element in monthArea.ChildElements)
			{
				if (!(element is WeekUIElement))
					continue;

				WeekUIElement week = (WeekUIElement)element;

				foreach (UIElement el in week.ChildElements)
				{
					// check for a multi day holiday
					if (el is MultiDayHolidayUIElement && ((MultiDayHolidayUIElement)el).Holiday == holiday)
						return el;

					if (el is DayUIElement)
					{
						DayUIElement day = (DayUIElement)el;

						foreach (UIElement ele in day.ChildElements)
						{
							if (ele is SingleDayHolidayUIElement && ((SingleDayHolidayUIElement)ele).Holiday == holiday)
								return ele;
						}
					}
				}
			}

			return null;
		}

		protected override UIElement GetUIElementFromNote(Note note)
		{
			MonthAreaUIElement monthArea = this.GetCalendarContainerElement().GetDescendant(typeof(MonthAreaUIElement)) as MonthAreaUIElement;
			
			if (null == monthArea)
				return null;

			foreach (UIElement element in monthArea.ChildElements)
			{
				if (!(element is WeekUIElement))
					continue;

				WeekUIElement week = (WeekUIElement)element;

				foreach (UIElement el in week.ChildElements)
				{
					if (el is DayUIElement)
					{
						DayUIElement day = (DayUIElement)el;

						foreach (UIElement ele in day.ChildElements)
						{
							if (ele is NoteUIElement && ((NoteUIElement)ele).Note == note)
								return ele;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// The range test compares week starts, not raw dates. A scroll is therefore allowed as
		/// long as the target row's week still contains MinDate or MaxDate, even when the row
		/// begins before MinDate.
		/// </summary>
		protected override bool IsScrollDateWithinRange( DateTime date, bool backward )
		{
			if ( backward )
			{
				if ( this.GetFirstVisibleDateInWeekFromDate( date ) < this.GetFirstVisibleDateInWeekFromDate( this.CalendarInfo.MinDate ) )
					return false;
			}
			else
			{
				if ( this.GetFirstVisibleDateInWeekFromDate( date ) > this.GetFirstVisibleDateInWeekFromDate( this.CalendarInfo.MaxDate ) )
					return false;
			}
			return true;
		}

		/// <summary>
		/// This walks back at most 6 days to the start of the visible week that contains date. When
		/// the first day of the week is a weekend day under compressed weekends, rows start on the
		/// next visible day after Sunday, so the target weekday is that day. If that day is hidden,
		/// the loop can end without a match after 7 steps, leaving date moved back a full week.
		/// </summary>
		internal protected override DateTime GetFirstVisibleDateInWeekFromDate( DateTime date )
		{
			DayOfWeek firstDayOfWeek = this.GetFirstVisibleDay( );
			if ( firstDayOfWeek.DayOfTheWeek == DayOfWeekEnum.Saturday || firstDayOfWeek.DayOfTheWeek == DayOfWeekEnum.Sunday )
			{
				if ( this.InternalGetWeekendDisplayStyle( ) == WeekendDisplayStyleEnum.Compressed )
				{
					firstDayOfWeek = this.GetNextVisibleDay( DayOfWeekEnum.Sunday );
				}
			}

			TimeSpan span = new TimeSpan( 1, 0, 0, 0 );
			for ( int i = 0; i < 7; i++ )
			{
				if ( (int)date.DayOfWeek == (int)firstDayOfWeek.DayOfTheWeek )
					break;

				date = date.Subtract( span );
			}

			return date;
		}

		protected override UIElement GetAppointmentTimeFromPoint(int x, int y)
		{
			// cycle through parents until we find a single day apt time range 
			// at the point of focus or a multiday element

			Point pt = new Point( x, y );

			UIElement element = this.ControlUIElement.ElementFromPoint( pt );

			if ( element != null )
			{
				for ( UIElement tmpElement = element.Parent; tmpElement != null; tmpElement = tmpElement.Parent )
				{
					if ( tmpElement is SingleDayAppointmentTimeRangeUIElement 
						|| tmpElement is MultiDayAppointmentTimeUIElement )
						return tmpElement;
				}
			}
			return null;
		}

		/// <summary>
		/// This moves the first visible day by whole weeks and keeps the thumb in step with it. It
		/// returns false when edit mode cannot be left, when the target falls outside Min/MaxDate,
		/// or when BeforeScroll cancels. fireEvents is false when the call comes from
		/// OnInternalScroll, which raises the scroll events itself.
		/// </summary>
		protected internal override bool ScrollControl( int numberOfWeeks, bool backward, ScrollEventType scrollEventType, bool fireEvents )
		{
			// Exit edit mode first if we are in edit mode
			if ( this.EditorInfoProvider.IsInEditMode )
			{
				this.EditorInfoProvider.ExitEditMode( false, true );
				if ( this.EditorInfoProvider.IsInEditMode )
					return false;
			}

			int currScrollValue = this.VerticalScrollBar.Value;
			int numberOfDays = numberOfWeeks * 7;

			DateTime newFirstVisibleDay;

			if ( ! backward )
				newFirstVisibleDay = this.firstVisibleDay.AddDays( numberOfDays );
			else
				newFirstVisibleDay = this.firstVisibleDay.Subtract( TimeSpan.FromDays( numberOfDays ) );

			// Setting scrollActionCanceled here makes the next OnScrollValueChanged snap the thumb
			// back to lastScrollValue.
			if ( !this.IsScrollDateWithinRange( newFirstVisibleDay, backward ) )
			{
				this.scrollActionCanceled = true;
				return false;
			}

			if ( fireEvents )
			{
				if ( ! backward )
				{
					BeforeScrollEventArgs e = new BeforeScrollEventArgs( this, scrollEventType );
					this.OnBeforeScroll( e );
					if ( e.Cancel )
						return false;

					// When the new first day lies at or before the earliest thumb date, the thumb
					// is pinned to the minimum. Otherwise it moves by the number of weeks, clamped
					// to the maximum, so the thumb never leaves the bar's range even when many
					// weeks are scrolled.
					if ( newFirstVisibleDay <= this.GetEarliestThumbDate() )
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Minimum;
					}
					else if ( this.VerticalScrollBar.Value + numberOfWeeks <= this.VerticalScrollBar.Maximum )
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Value + numberOfWeeks;
					}
					else
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Maximum;
					}
				}
				else
				{
					BeforeScrollEventArgs e = new BeforeScrollEventArgs( this, scrollEventType );
					this.OnBeforeScroll( e );
					if ( e.Cancel )
						return false;

					if ( newFirstVisibleDay >= this.GetLatestThumbDate() )
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Maximum;
					}
					else if ( this.VerticalScrollBar.Value - numberOfWeeks >= this.VerticalScrollBar.Minimum )
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Value - numberOfWeeks;
					}
					else
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Minimum;
					}
				}
			}
			else
			{
				if ( ! backward )
				{
					if ( newFirstVisibleDay <= this.GetEarliestThumbDate() )
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Minimum;
					}
					else if ( this.VerticalScrollBar.Value + numberOfWeeks <= this.VerticalScrollBar.Maximum )
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Value + numberOfWeeks;
					}
					else
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Maximum;
					}
				}
				else
				{
					if ( newFirstVisibleDay >= this.GetLatestThumbDate() )
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Maximum;
					}
					else if ( this.VerticalScrollBar.Value - numberOfWeeks >= this.VerticalScrollBar.Minimum )
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Value - numberOfWeeks;
					}
					else
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Minimum;
					}
				}
			}

			// lastScrollValue holds the thumb value from before this scroll. A later cancel
			// restores it.
			this.lastScrollValue = currScrollValue;

			// The first visible day is stored directly, and the recalculation from the active
			// day's month is switched off, so the scrolled position survives until something sets
			// recalcFirstVisibleDay again.
			this.InternalSetFirstVisibleDay( newFirstVisibleDay );

			// Set the dirty so the calendar control re-draws itself
			this.ControlUIElement.DirtyChildElements(true);

			if ( fireEvents )
			{
				AfterScrollEventArgs e = new AfterScrollEventArgs( this, scrollEventType );
				this.OnAfterScroll( e );
			}
			return true;

		}
      
		/// <summary>
		/// This is the inverse of the midpoint mapping in OnScrollValueChanged: whole weeks from
		/// FirstScrollDate become a thumb offset from the midpoint, clamped to the bar's range. For
		/// example, 21 days after the anchor gives 54 + 3 = 57. A zero-day span leaves the thumb
		/// where it is.
		/// </summary>
		private void SetThumbPositionFromDate( DateTime firstVisibleDate )
		{
			TimeSpan span = firstVisibleDate.Subtract( this.FirstScrollDate );
			
			int middleVerticalScrollBarValue = (this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Minimum) / 2;
			// Integer division truncates toward zero, so a partial week does not move the thumb.
			// For example, -10 days gives -1, not -2.
			int changeAmount = span.Days / 7;

			if (span.Days > 0)
			{
				this.VerticalScrollBar.Value = Math.Min(middleVerticalScrollBarValue + changeAmount, this.VerticalScrollBar.Maximum);
			}
			else if (span.Days < 0)
			{
				this.VerticalScrollBar.Value = Math.Max(middleVerticalScrollBarValue + changeAmount, this.VerticalScrollBar.Minimum);
			}
		}
		#endregion Overrides

		#region Serialize Methods

		
		#region ShouldSerialize

		
		protected bool ShouldSerializeBorderStyleDayOfWeekHeader() 
		{
			return borderStyleDayOfWeekHeader != defaultBorderStyleDayOfWeekHeader; 
		}


		protected bool ShouldSerializeBorderStyleWeekNumber() 
		{
			return borderStyleWeekNumber != defaultBorderStyleWeekNumber; 
		}


		protected bool ShouldSerializeYearDisplayStyle() 
		{
			return yearDisplayStyle != defaultYearDisplayStyle; 
		}


		protected bool ShouldSerializeDayOfWeekHeaderDisplayStyle() 
		{
			return dayOfWeekHeaderDisplayStyle != defaultDayOfWeekHeaderDisplayStyle; 
		}


		protected bool ShouldSerializeDayOfWeekHeadersVisible() 
		{
			return dayOfWeekHeadersVisible != defaultDayOfWeekHeadersVisible; 
		}


		protected bool ShouldSerializeScrollChangeLarge() 
		{
			return scrollChangeLarge != defaultScrollChangeLarge; 
		}


		protected bool ShouldSerializeVisibleWeeks() 
		{
			return visibleWeeks != defaultVisibleWeeks; 
		}

		
		#endregion ShouldSerialize

		#endregion Serialize Methods
		#region Utility Methods

		/// <summary>
		/// Called while calculating size requirements of a day of week header. This method returns the
		/// maximum rectangle day of week can be to calculate a height that all day of week headers can accomodate.
		/// </summary>
		/// <returns></returns>
        internal protected override Rectangle GetGenericDayOfWeekHeaderRect( )
		{
			return new Rectangle( 0, 0, this.Width, this.GetRequiredDayOfWeekHeaderHeight( ) );
		}

		/// <summary>
		/// Called while calculating size requirements of a day of week header. This method returns the
		/// maximum height required by day of week headers.
		/// </summary>
		/// <returns></returns>
        internal protected override int GetRequiredDayOfWeekHeaderHeight( )
		{
			int maxHeight = 0;
			int maxImageHeight = 0;

			AppearanceData appData = new AppearanceData( );
			AppearancePropFlags flags = AppearancePropFlags.FontData | AppearancePropFlags.Image;

			for ( int i = 0; i < 7; i++ )
			{
				DayOfWeek dayOfWeek = this.CalendarInfo.DaysOfWeek[ (DayOfWeekEnum)i ];

				this.ResolveDayOfWeekHeaderAppearance( ref dayOfWeek, ref appData, ref flags, null );

				if ( appData.FontData.SizeInPoints > maxHeight )
				{
					Size size = this.MeasureString( dayOfWeek.LongDescriptionResolved, dayOfWeek );
					maxHeight = size.Height;
				}

				if ( appData.HasPropertyBeenSet( AppearancePropFlags.Image ) )
				{
					Image image = (Image)appData.Image;

					if ( null != image && image.Height > maxImageHeight )
						maxImageHeight = image.Height;
				}
			}

			int height = Math.Max( maxHeight, maxImageHeight );

			// Take into account the default sized font when the days measure 0 height
			// 
			if (height > 0)
			{
				if ( height < 20 )
					height += UltraMonthViewSingleBase.headerPadding;
				return height;
			}

			height = this.MeasureString( "Wj", this ).Height;

			if ( height < 20 )
				height += UltraMonthViewSingleBase.headerPadding;

			return height;
		}

		/// <summary>
		/// The area before the weeks is sized for a two-character week number, "WW", and not for
		/// the date range. A date range that is too long is then shortened by GetWeekHeaderText.
		/// Office2007 uses a 2-pixel border allowance plus PRE_WEEK_AREA_PADDING, and other styles
		/// use 4 pixels.
		/// </summary>
		internal protected override int GetPreWeekAreaWidth( )
		{
			if ( !this.WeekHeadersVisibleResolved )
				return 0;

			WeekHeaderDisplayStyle mode = this.WeekHeaderDisplayStyleResolved;

			int width = 0;
			bool office2007 = ViewStyle.Office2007 == this.ViewStyleResolved;

			// Calculate the width required for the week number and not for date range string.
			// The week date range string is truncated if it doesn't fit in the width of 
			// the week number.
			//
			width = this.MeasureString("WW",
				UltraMonthViewSingle.GENERIC_WEEK_HEADER_MEASUREMENT_TOKEN,
				WeekHeaderDisplayStyle.WeekNumber == mode
				? System.Windows.Forms.Orientation.Horizontal
				: System.Windows.Forms.Orientation.Vertical
				).Width;

			width += office2007 ? 2 : 4;

			if ( office2007 )
				width += UltraMonthViewSingle.PRE_WEEK_AREA_PADDING;

			return width;
		}
		#endregion Utility Methods

		#region Helper Methods

		/// <summary>
		/// Returns the collection of KeyActionMappings for the control (as opposed to the cell items, rows, columns, etc.).
		/// </summary>
		/// <value>The KeyActionMappings for the control</value>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		[ Browsable(false) ] 
		public KeyActionMappings KeyActionMappings
		{
			get
			{
				if (this.keyActionMappings == null)
				{
					this.keyActionMappings = new KeyActionMappings();
				}

				return this.keyActionMappings;
			}
		}

		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		[ Browsable(false) ] 
		[ LocalizedDescription("LD_UltraMonthViewSingle_P_UIElement") ]
		[ LocalizedCategory("LC_Data") ]
		public UltraMonthViewSingleUIElement UIElement
		{
			get
			{
				return (UltraMonthViewSingleUIElement)this.ControlUIElement;
			}
		}

		[ LocalizedDescription("LD_UltraMonthViewSingle_P_ScrollChangeLarge") ]
		[ LocalizedCategory("LC_Behavior") ]
		public override int ScrollChangeLarge
		{
			get
			{
				return this.scrollChangeLarge;
			}
			set
			{
				if ( value < 1 )
					throw new ArgumentOutOfRangeException( Shared.SR.GetString("LE_ArgumentOutOfRangeException_109") );

				this.scrollChangeLarge = value;
				this.VerticalScrollBar.LargeChange = this.scrollChangeLarge;
			}
		}

		/// <summary>
		/// Gets the first visible day in the control.
		/// </summary>
		[ Browsable(false) ]
		public override Day FirstVisibleDay
		{
			get
			{
				DateTime date = this.GetFirstVisibleDayAsDateTime();

				if ( this.CalendarInfo != null )
					return this.CalendarInfo.GetDay( date, true );

				return null;
			}
		}

		/// <summary>
		/// Gets the rectangle that represents the display area of the control.
		/// </summary>
		[ LocalizedDescription("LD_UltraMonthViewSingle_P_DisplayRectangle") ]
		[ LocalizedCategory("LC_Data") ]
		public override Rectangle DisplayRectangle
		{
			// With owner grouping, this is the owner area minus any horizontal scroll bar.
			// Otherwise it is the month area, widened to take in the day-of-week headers and the
			// week header column when they are shown. It is empty before the elements are built.
			get
			{
				if ( this.IsAppointmentGroupingInEffect )
				{
					OwnerAreaUIElement ownerArea = this.ControlUIElement.GetDescendant( typeof( OwnerAreaUIElement ) ) as OwnerAreaUIElement;

					if ( null != ownerArea )
					{
						Rectangle ownerRect = ownerArea.RectInsideBorders;

						if ( this.ShouldDisplayHorizontalScrollBar )
							ownerRect.Height -= SystemInformation.HorizontalScrollBarHeight;

						return ownerRect;
					}
				}

				MonthAreaUIElement monthArea = this.ControlUIElement.GetDescendant( typeof( MonthAreaUIElement ) ) as MonthAreaUIElement;

				if ( null == monthArea )
					return new Rectangle( 0, 0, 0, 0 );

				int left = monthArea.Rect.Left;
				int top = monthArea.Rect.Top;
				int width = monthArea.Rect.Width;
				int height = monthArea.Rect.Height;

				if ( this.DayOfWeekHeadersVisible )
				{
					Rectangle headerRect = this.ControlUIElement.GetDescendant( typeof( DayOfWeekHeaderAreaUIElement ) ).Rect;
					top = headerRect.Top;
					height += headerRect.Height;
				}

				PreWeekAreaUIElement preWeekArea = this.ControlUIElement.GetDescendant( typeof( PreWeekAreaUIElement ) ) as PreWeekAreaUIElement;

				if ( null != preWeekArea && this.WeekHeadersVisibleResolved )
				{
					Rectangle preWeekRect = preWeekArea.Rect;
					left = preWeekRect.Left;
					width += preWeekRect.Width;
				}

				return new Rectangle( left, top, width, height );
			}
		}

		[ LocalizedDescription("LD_UltraMonthViewSingle_P_BorderStyleDayOfWeekHeader") ]
		[ LocalizedCategory("LC_Appearance") ]
		public UIElementBorderStyle BorderStyleDayOfWeekHeader
		{
			get
			{
				return this.borderStyleDayOfWeekHeader;
			}
			set
			{
				if ( !Enum.IsDefined( typeof( UIElementBorderStyle ), value ) )
					throw new ArgumentOutOfRangeException( Shared.SR.GetString("LE_ArgumentOutOfRangeException_91") );

				if ( this.borderStyleDayOfWeekHeader != value )
				{
					this.borderStyleDayOfWeekHeader = value;
					( this.BorderStyleCache as MonthViewSingleBorderStyleCache ).borderStyleDayOfWeekHeader = UIElementBorderStyle.Default;

					this.mainElement.DirtyChildElements( true );
				}
			}

		}

		[ LocalizedDescription("LD_UltraMonthViewSingle_P_BorderStyleWeekNumber") ]
		[ LocalizedCategory("LC_Appearance") ]
		public UIElementBorderStyle BorderStyleWeekNumber
		{
			get
			{
				return this.borderStyleWeekNumber;
			}
			set
			{
				if ( !Enum.IsDefined( typeof( UIElementBorderStyle ), value ) )
					throw new ArgumentOutOfRangeException( Shared.SR.GetString("LE_ArgumentOutOfRangeException_92") );

				this.borderStyleWeekNumber = value;
				( this.BorderStyleCache as MonthViewSingleBorderStyleCache ).borderStyleWeekHeader = UIElementBorderStyle.Default;

				this.mainElement.DirtyChildElements( true );
			}
		
		}

		[ LocalizedDescription("LD_UltraMonthViewSingle_P_YearDisplayStyle") ]
		[ LocalizedCategory("LC_Appearance") ]
		public YearDisplayStyleEnum YearDisplayStyle
		{
			get
			{
				return this.yearDisplayStyle;
			}
			set
			{
				if ( value != this.yearDisplayStyle )
				{
					if ( !Enum.IsDefined( typeof( YearDisplayStyleEnum ), value ) )
						throw new ArgumentOutOfRangeException( Shared.SR.GetString("LE_ArgumentOutOfRangeException_93") );

					this.yearDisplayStyle = value;
					this.ControlUIElement.DirtyChildElements(true);
				}
			}
	
		}

		[ LocalizedDescription("LD_UltraMonthViewSingle_P_DayOfWeekHeaderDisplayStyle") ]
		[ LocalizedCategory("LC_Appearance") ]
		public DayDisplayStyleEnum DayOfWeekHeaderDisplayStyle
		{
			get
			{
				return this.dayOfWeekHeaderDisplayStyle;
			}
			set
			{
				if ( value != this.dayOfWeekHeaderDisplayStyle )
				{
					if ( !Enum.IsDefined( typeof( DayDisplayStyleEnum ), value ) )
						throw new ArgumentOutOfRangeException( Shared.SR.GetString("LE_ArgumentOutOfRangeException_94") );

					this.dayOfWeekHeaderDisplayStyle = value;
					this.ControlUIElement.DirtyChildElements(true);
				}
			}
	
		}



		[ LocalizedDescription("LD_UltraMonthViewSingle_P_DayOfWeekHeadersVisible") ]
		[ LocalizedCategory("LC_Appearance") ]
		public bool DayOfWeekHeadersVisible
		{
			get
			{
				return this.dayOfWeekHeadersVisible;
			}
			set
			{
				if ( this.dayOfWeekHeadersVisible != value )
				{
					this.dayOfWeekHeadersVisible = value;
					this.ControlUIElement.DirtyChildElements();
					this.ControlUIElement.VerifyChildElements();
				}
			}
		}

		#region WeekNumbersVisible

		/// <summary>
		/// Specifies whether the Date Ranges are visible in the week headers.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property gets or sets whether the Date Ranges are visible in the week headers. If set to <b>true</b> then the 
		/// date range headers are visible otherwise they are not. Below is an example of date ranges displayed in the week headers.</p>
		/// <p class="body"><table border="1" colspan="2"><tr><td><image src="WeekHeaders_SingleMonthView.gif"/></td></tr></table></p>
		/// <p class="note"><b>Note:</b>This property has been deprecated. The <see cref="WeekHeaderDisplayStyle"/> property is functionally equivalent, and should be used instead.</p>
		/// <p class="note"><b>Note: </b>Date ranges are displayed in the week headers only in the Office2007 
		/// view style. To change the view style to Office2007 use the <see cref="UltraCalendarInfo.ViewStyle"/> property of the <see cref="UltraCalendarInfo"/> object.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraMonthViewSingle_P_WeekNumbersVisible")]
		[LocalizedCategory("LC_Appearance")]
		[Obsolete("This property has been deprecated. The 'WeekHeaderDisplayStyle' property is functionally equivalent, and should be used instead.", false)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool WeekNumbersVisible
		{
			// This obsolete property forwards to WeekHeaderDisplayStyle: true means DateRange and
			// false means None. Setting WeekHeaderDisplayStyle directly does not update this
			// field.
			get
			{
				return this.weekNumbersVisible;
			}
			set
			{
				if (this.weekNumbersVisible != value)
				{
					this.weekNumbersVisible = value;
					this.WeekHeaderDisplayStyle = value ? Infragistics.Win.UltraWinSchedule.WeekHeaderDisplayStyle.DateRange : Win.UltraWinSchedule.WeekHeaderDisplayStyle.None;
				}
			}
		}

		protected
			bool ShouldSerializeWeekNumbersVisible()
		{
			return this.weekNumbersVisible;
		}

		/// <summary>
		/// Clears the value of the WeekNumbersVisible property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWeekNumbersVisible()
		{
			this.weekNumbersVisible = false;
		}
		#endregion // WeekNumbersVisible

		#region WeekHeaderDisplayStyle

		/// <summary>
		/// Specifies the contents of the week header - e.g. DateRange or WeekNumber.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property gets or sets whether the a date range or a week number will be visible in the week headers. Below is an example of a date ranges displayed in the week header.</p>
		/// <p class="body"><table border="1" colspan="2"><tr><td><image src="WeekHeaders_SingleMonthView.gif"/></td></tr></table></p>
		/// <p class="body">Below is an example of a week numbers displayed in the week header.</p>
		/// <p class="body"><table border="1" colspan="2"><tr><td><image src="WeekNumber_SingleMonthView.gif"/></td></tr></table></p>
		/// </remarks>
		[LocalizedDescription("UltraMonthViewSingle_P_WeekHeaderDisplayStyle")]
		[LocalizedCategory("LC_Appearance")]
		public WeekHeaderDisplayStyle WeekHeaderDisplayStyle
		{
			get
			{
				return this.weekHeaderDisplayStyle;
			}
			set
			{
				if (value != this.weekHeaderDisplayStyle)
				{
					this.weekHeaderDisplayStyle = value;
					this.NotifyPropChange((Enum)PropertyIds.WeekHeaderDisplayStyle);

					this.ControlUIElement.DirtyChildElements();
					this.ControlUIElement.VerifyChildElements();
				}
			}
		}

		protected
			bool ShouldSerializeWeekHeaderDisplayStyle()
		{
			return WeekHeaderDisplayStyle.Default != this.WeekHeaderDisplayStyle;
		}

		/// <summary>
		/// Resets the WeekHeaderDisplayStyle property to its default value (WeekHeaderDisplayStyle.Default).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWeekHeaderDisplayStyle()
		{
			this.WeekHeaderDisplayStyle = WeekHeaderDisplayStyle.Default;
		}

		/// <summary>
		/// Gets the resolved value of the <see cref="WeekHeaderDisplayStyle"/> property.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public WeekHeaderDisplayStyle WeekHeaderDisplayStyleResolved
		{
			// When no local value is set, only Office2007 shows week headers, and it shows them as
			// date ranges.
			get
			{
				WeekHeaderDisplayStyle localValue = this.WeekHeaderDisplayStyle;
				if (localValue != WeekHeaderDisplayStyle.Default)
					return localValue;

				return this.ViewStyleResolved == ViewStyle.Office2007
					? WeekHeaderDisplayStyle.DateRange
					: WeekHeaderDisplayStyle.None;
			}
		}

		internal bool WeekHeadersVisibleResolved
		{
			get 
			{
				if (this.WeekHeaderDisplayStyleResolved != WeekHeaderDisplayStyle.None)
					return true;

				return false;
			}
		}

		#endregion // WeekHeaderDisplayStyle

		internal static string MonthDayPatternShort
		{
			get
			{
				string dataPart = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
				UltraScheduleControlBase.StripYearPortionFromFormatString(ref dataPart);
				UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref dataPart);

				return dataPart;
			}
		}

		/// <summary>
		/// This builds the week header text. Week number mode shows the number. Otherwise the text
		/// uses the longest range that fits: first the MonthDay pattern with the month shortened to
		/// "MMM", then a short month/day pattern with the year removed, and finally only the first
		/// date.
		/// </summary>
		internal String GetWeekHeaderText( Week week, System.Drawing.Size availableSize )
		{
			if (week == null)
				return string.Empty;
			
			string text = string.Empty;

			WeekHeaderDisplayStyle mode = this.WeekHeaderDisplayStyleResolved;
			switch (mode)
			{
				case WeekHeaderDisplayStyle.WeekNumber :

					// Use the WeekOfYear from the week object. This has been calculated properly
					// and is consistent with the week number getting the rest of the UI.
					text = week.WeekNumber.ToString();
					break;

				default :
					text = CultureInfo.CurrentCulture.DateTimeFormat.MonthDayPattern;
					text = text.Replace("MMMM", "MMM");

					DateTime firstDate = week.FirstDate;
					DateTime secondDate = week.LastDate;
				   
					// Both candidates are measured on a fixed sample date, not the real dates.
					// That way every week header picks the same format and the headers stay
					// consistent.
					DateTime dateForText = UltraMonthViewSingle.DATE_FOR_TEXT_MEASUREMENT;

					string tempText = string.Format("{0} - {1}", dateForText.ToString(text), dateForText.ToString(text));
					Size tempSize = MeasureString( tempText, GENERIC_WEEK_HEADER_MEASUREMENT_TOKEN, System.Windows.Forms.Orientation.Vertical );
					if (tempSize.Width <= availableSize.Width && tempSize.Height <= availableSize.Height)
					{
						text = string.Format("{0} - {1}", firstDate.ToString(text), secondDate.ToString(text));
						return text;
					}

					// Don't use the short date time pattern as it may contain literals that will
					// get displayed asis.
					//
					text = UltraMonthViewSingle.MonthDayPatternShort;
					tempText = string.Format("{0} - {1}", dateForText.ToString(text), dateForText.ToString(text));
					tempSize = MeasureString( tempText, GENERIC_WEEK_HEADER_MEASUREMENT_TOKEN, System.Windows.Forms.Orientation.Vertical );
					if (tempSize.Width <= availableSize.Width && tempSize.Height <= availableSize.Height)
					{
						text = string.Format("{0} - {1}", firstDate.ToString(text), secondDate.ToString(text));
						return text;
					}

					text = firstDate.ToString(text);
					break;
			}
			
			return text;
        }

		/// <summary>
		/// Specifies how weekend date is displayed in the calendar.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property gets or sets how weekend dates (e.g. Saturday and Sunday) are displayed in the calendar. For example if you have
		/// <see cref="UltraCalendarInfo.FirstDayOfWeek"/> is saturday then the control will see if the <see cref="WeekendDisplayStyle"/> is set to 
		/// full or compressed. If compressed then the <see cref="FirstVisibleDay"/> will be sunday because saturday is a weekend day. 
		/// If this was set to full then saturday would be the <see cref="FirstVisibleDay"/>.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraMonthViewSingle_P_WeekendDisplayStyle")]
		[LocalizedCategory("LC_Appearance")]
		public WeekendDisplayStyleEnum WeekendDisplayStyle
		{
			get
			{
				return this.weekendDisplayStyle;
			}
			set
			{
				if ( this.weekendDisplayStyle != value )
				{
					if ( !Enum.IsDefined( typeof( WeekendDisplayStyleEnum ), value ) )
						throw new ArgumentOutOfRangeException( Shared.SR.GetString("LE_ArgumentOutOfRangeException_95") );

					this.weekendDisplayStyle = value;
					this.recalcFirstVisibleDay = true;
					
					this.ControlUIElement.DirtyChildElements(true);

					this.sendAccessibilityReorderEventOnPaint = true;
				}
			}
		}

		protected
			bool ShouldSerializeWeekendDisplayStyle( )
		{
			return weekendDisplayStyle != defaultWeekendDisplayStyle;
		}

		/// <summary>
		/// Resets the WeekendDisplayStyle property to its default value (WeekendDisplayStyleEnum.Default).
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetWeekendDisplayStyle( )
		{
			this.WeekendDisplayStyle = WeekendDisplayStyleEnum.Default;
		}

		/// <summary>
		/// Gets the resolved value of the <see cref="WeekendDisplayStyle"/> property.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public WeekendDisplayStyleEnum WeekendDisplayStyleResolved
		{
			// When no local value is set, Office2007 shows weekends in full and every other view
			// style compresses them.
			get
			{
				WeekendDisplayStyleEnum localValue = this.WeekendDisplayStyle;
				if ( WeekendDisplayStyleEnum.Default != localValue )
					return localValue;

				UltraCalendarLook calendarLook = this.CalendarLook;

				if (this.ViewStyleResolved == ViewStyle.Office2007)
					return WeekendDisplayStyleEnum.Full;
				else
					return WeekendDisplayStyleEnum.Compressed;
			}
		}


		/// <summary>
		/// Specifies the number of weeks displayed by the control vertically.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property gets or sets the number of weeks displayed by the control vertically. The default value is 5.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraMonthViewSingle_P_VisibleWeeks")]
		[LocalizedCategory("LC_Appearance")]
		public int VisibleWeeks
		{
			get
			{
				return this.visibleWeeks;
			}
			set
			{
				if (this.VisibleWeeks == value)
					return;

				if ( value < 1 )
					throw new ArgumentOutOfRangeException( Shared.SR.GetString("LE_ArgumentOutOfRangeException_96") );
			
				this.visibleWeeks = value;
				this.ControlUIElement.DirtyChildElements(true);

				this.sendAccessibilityReorderEventOnPaint = true;
			}
		}

		#endregion Helper Methods

		public Day GetDayFromPoint( Point point )
		{
			return this.GetDayFromPoint( point.X, point.Y );
		}

		/// <summary>
		/// Given a region return a day
		/// </summary>
		/// <param name="x">X position of the point</param>
		/// <param name="y">Y position of the point</param>
		/// <returns>Day from the point</returns>
		/// <seealso cref="GetDayFromPoint(Point)"/>        
		public override Day GetDayFromPoint(int x, int y)
		{
			DayUIElement element = this.GetDayUIElementFromPoint( x, y );

			if ( element != null )
				return element.Day;

			return null;
		}

		internal override UIElement DateElementFromPoint( Point point )
		{
			return this.GetDayUIElementFromPoint( point.X, point.Y );
		}

		/// <summary>
		/// Returns the Week from the specified point.
		/// </summary>
		/// <param name="point">Point object for which we want to retrieve the week for.</param>
		public Week GetWeekFromPoint( Point point )
		{
			return this.GetWeekFromPoint( point.X, point.Y );
		}

		/// <summary>
		/// Returns the Week from the specified coordinates.
		/// </summary>
		/// <param name="x">x-coordinate.</param>
		/// <param name="y">y-coordinate.</param>
		public override Week GetWeekFromPoint( int x, int y )
		{
			DayUIElement dayElement = this.GetDayUIElementFromPoint( x, y );
			if ( null != dayElement )
				return this.CalendarInfo.GetWeek( dayElement.Date );

			WeekNumberUIElement weekNumberElement = this.GetWeekNumberUIElementFromPoint(x, y);
			if (null != weekNumberElement)
				return this.CalendarInfo.GetWeek(weekNumberElement.FirstVisibleDayInWeek);

			return null;
		}


		public Appointment GetAppointmentFromPoint( Point point )
		{
			return this.GetAppointmentFromPoint( point.X, point.Y );
		}

		/// <summary>
		/// Returns the <see cref="Appointment"/> that has been clicked given a valid point.
		/// </summary>
		/// <param name="x">X position of the point</param>
		/// <param name="y">Y position of the point</param>
		/// <returns>The appointment for the associated point</returns>
		/// <seealso cref="GetAppointmentFromPoint(Point)"/>
		public override Appointment GetAppointmentFromPoint( int x, int y )
		{
			UIElement element = this.GetAppointmentUIElementFromPoint( x, y );

			if ( element != null )
			{
				if ( element is SingleDayAppointmentUIElement )
					return ( (SingleDayAppointmentUIElement)element ).Appointment;
				else if ( element is MultiDayAppointmentUIElement )
					return ( (MultiDayAppointmentUIElement)element ).Appointment;
			}

			return null;
		}

		public Holiday GetHolidayFromPoint( Point point )
		{
			return this.GetHolidayFromPoint( point.X, point.Y );
		}


		/// <summary>
		/// Returns the <see cref="Holiday"/> that has been clicked given a valid point.
		/// </summary>
		/// <param name="x">X position of the point</param>
		/// <param name="y">Y position of the point</param>
		/// <returns>The holiday for the associated point</returns>
		/// <seealso cref="GetHolidayFromPoint(Point)"/>
		public override Holiday GetHolidayFromPoint( int x, int y )
		{
			UIElement element = this.GetHolidayUIElementFromPoint( x, y );

			if ( element != null )
			{
				if ( element is SingleDayHolidayUIElement )
					return ( (SingleDayHolidayUIElement)element ).Holiday;
				else if ( element is MultiDayHolidayUIElement )
					return ( (MultiDayHolidayUIElement)element ).Holiday;
			}

			return null;
		}

		public Note GetNoteFromPoint( Point point )
		{
			return this.GetNoteFromPoint( point.X, point.Y );
		}


		/// <summary>
		/// Returns the <see cref="Note"/> that has been clicked given a valid point.
		/// </summary>
		/// <param name="x">X position of the point</param>
		/// <param name="y">Y position of the point</param>
		/// <returns>The note for the associated point</returns>
		/// <seealso cref="GetNoteFromPoint(Point)"/>
		public override Note GetNoteFromPoint( int x, int y )
		{
			UIElement element = this.GetNoteUIElementFromPoint( x, y );

			if ( element != null )
			{
				if ( element is NoteUIElement )
					return ( (NoteUIElement)element).Note;
			}

			return null;
		}

		/// <summary>
		/// Scrolls the control so that date provided is the first visible day on the control
		/// </summary>
		/// <param name="date">Date to scroll into view</param>
		public void ScrollDayIntoView( DateTime date )
		{
			this.ScrollDayIntoView(date, false);
		}

		/// <summary>
		/// Scrolls the control so that date provided is the first visible day on the control
		/// </summary>
		/// <param name="date">Date to scroll into view</param>
		/// <param name="firstVisibleWeek">
		/// If false the control checks to see if the day has already been scrolled into view. For example
		/// if you scrolled the control down and are now looking at a month for 10/2004 if you 
		/// said ScrollDayIntoView( DateTime.Today ) then this day is already in view so the 
		/// control will do nothing. If this is true the control will scroll into view. Using
		/// the above example the control will scroll so that 10/11/2004, 10/18/2004, and 
		/// 10/26/2004 are visible.
		/// </param>
		public void ScrollDayIntoView(DateTime date, bool firstVisibleWeek)
		{
			// Before the control handle exists, InitializeScrollbar has not run through normal
			// creation. The scroll anchor and thumb midpoint are set up here so that the week
			// arithmetic below has a base.
			if (!this.Created)
				this.InitializeScrollbar();

			// A day whose element already exists is already on screen, so nothing is done unless
			// the caller asks for the date's week to become the first row. verifyUIElements is
			// true so that a hidden control still builds its elements for this check.
			if ( null != this.FindDayUIElement( date, true ) && !firstVisibleWeek )
				return;

			if (date < this.CalendarInfo.MinDate || date > this.CalendarInfo.MaxDate)
				return;

			DayOfWeek startOfWeek = this.GetFirstVisibleDay();

			if (startOfWeek.DayOfTheWeek == DayOfWeekEnum.Saturday || startOfWeek.DayOfTheWeek == DayOfWeekEnum.Sunday)
			{
				if (this.InternalGetWeekendDisplayStyle() == WeekendDisplayStyleEnum.Compressed)
				{
					startOfWeek = this.GetNextVisibleDay(DayOfWeekEnum.Sunday);
				}
			}

			// The date is moved back to the start of its visible week, using the same
			// compressed-weekend rule as GetFirstVisibleDateInWeekFromDate.
			DateTime newDate = date;
			TimeSpan span = new TimeSpan(1, 0, 0, 0);

			for ( int i = 0; i < 7; i++ )
			{
				if ( (int)newDate.DayOfWeek == (int)startOfWeek.DayOfTheWeek )
					break;

				newDate = newDate.Subtract( span );
			}
			
			this.firstVisibleDay = this.GetFirstVisibleDayAsDateTime();

			span = this.firstVisibleDay.Subtract(newDate);

			// For example, if the current first day is 35 days after newDate, the span is 35 days,
			// giving 5 weeks backward. When newDate is later, the span is negative, and negating
			// the ceiling yields a positive week count. ScrollControl then takes the direction
			// from the comparison.
			double weeks = Math.Ceiling(span.Days / 7.0);

			if (newDate > this.firstVisibleDay)
				weeks *= -1;

			if (weeks == 0)
				return;

			this.ScrollControl((int)weeks, newDate < this.firstVisibleDay, ScrollEventType.ThumbPosition, true);

			// Only the area that holds the weeks is dirtied here: the owner area when grouping is
			// in effect, otherwise the month area.
			if ( this.IsAppointmentGroupingInEffect )
			{
				OwnerAreaUIElement ownerArea = (OwnerAreaUIElement)this.ControlUIElement.GetDescendant( typeof( OwnerAreaUIElement ) );

				if ( null != ownerArea )
					ownerArea.DirtyChildElements( true );
			}
			else
			{
				MonthAreaUIElement monthArea = (MonthAreaUIElement)this.ControlUIElement.GetDescendant( typeof( MonthAreaUIElement ) );

				if ( null != monthArea )
					monthArea.DirtyChildElements( true );
			}
		}

		/// <summary>
		/// Returns the DayOfWeek from the specified <see cref="Point"/>
		/// </summary>
		/// <param name="point">Point object.</param>
		public DayOfWeek GetDayOfWeekFromPoint( Point point )
		{
			return this.GetDayOfWeekFromPoint( point.X, point.Y );
		}

		/// <summary>
		/// Returns the DayOfWeek from the specified x and y coordinates.
		/// </summary>
		/// <param name="x">x-coordinate</param>
		/// <param name="y">y-coordinate</param>
		/// <returns>The DayOfWeek associated with this present point.</returns>
		public override DayOfWeek GetDayOfWeekFromPoint( int x, int y )
		{
			DayUIElement dayElement = this.GetDayUIElementFromPoint( x, y );
			if ( null != dayElement )
			{
                // Get the day out of the date so that extended dates are taken
                // into account.
                //
				DayOfWeekEnum day = (DayOfWeekEnum)dayElement.Date.DayOfWeek;
				return this.CalendarInfo.DaysOfWeek[ day ];
			}

			DayOfWeekHeaderUIElement headerElement = this.GetDayOfWeekHeaderUIElementFromPoint( x, y );
			if ( null != headerElement )
				return headerElement.DayOfWeek;

			return null;
        }

		#endregion Methods

		#region Resolve Appearance Methods

		#region ResolveDayOfWeekHeaderAppearance

		/// <summary>
		/// Resolves the appearance provided for the day of week header
		/// </summary>
		/// <param name="dayOfWeek">DayOfWeek that is resolved.</param>
		/// <param name="appData">Reference to the appearance Data structure for storing values</param>
		/// <param name="requestedProps">Flags requested</param>
		/// <param name="owner"></param>
		protected internal override void ResolveDayOfWeekHeaderAppearance( ref DayOfWeek dayOfWeek, ref AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner )
		{
			UltraCalendarLook calendarLook = this.CalendarLook;
			ViewStyle viewStyle = this.ViewStyleResolved;

			bool vs2005 = viewStyle == ViewStyle.VisualStudio2005;
            bool office2007 = viewStyle == ViewStyle.Office2007;

			AppearanceData defaultValues = new AppearanceData( );

			defaultValues.ForeColor = SystemColors.ControlText;
            defaultValues.TextHAlign = HAlign.Center;
			defaultValues.TextVAlign = VAlign.Middle;
			defaultValues.BorderColor = Color.Black;
			defaultValues.BorderAlpha = Alpha.Opaque;

			if ( vs2005 )
			{
				defaultValues.BackColor = VisualStudio2005ColorTable.Colors.ToolbarGradientLight;
				defaultValues.BackColor2 = VisualStudio2005ColorTable.Colors.ToolbarGradientDark;
			}
			else if ( office2007 )
			{
				Outlook2007ColorSchemeCollection allSchemes = calendarLook.Outlook2007ColorSchemes;

				Outlook2007ColorScheme scheme = null != owner 
					? owner.GetResolvedOutlook2007ColorScheme( allSchemes ) 
					: allSchemes.DefaultScheme;

				Outlook2007ColorScheme defaultScheme = allSchemes.DefaultScheme;

				defaultValues.ForeColor = null != owner
					? scheme.OwnerForeColor
					: defaultScheme.ControlForeColor;

				defaultValues.BorderColor = null != owner
					? scheme.OwnerForeColor
					: defaultScheme.ControlBorderColor;

				defaultValues.BackColor = Color.Transparent;
			}
			else
			{
				defaultValues.BackColor = SystemColors.ControlLight;
			}

			if ( null != calendarLook && null != dayOfWeek && 7 > (int)dayOfWeek.DayOfTheWeek )
			{
                calendarLook.ResolveDayOfWeekHeaderAppearance( this.ScheduleControlRole, dayOfWeek.DayOfTheWeek,
					ref appData, ref requestedProps, ref defaultValues );
			}

			this.ResolveRemainingFontSettings( ref appData, ref requestedProps );
		}

		#endregion ResolveDayOfWeekHeaderAppearance

		#region ResolveDayAppearance

		/// <summary>
		/// Resolves the appearance provided for the day
		/// </summary>
		/// <param name="date">Date that is resolved</param>
		/// <param name="appData">Reference to the appearance Data structure for storing values</param>
		/// <param name="requestedProps">Flags requested</param>
		/// <param name="owner"></param>
		protected internal override void ResolveDayAppearance( DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner )
		{
			UltraCalendarLook calendarLook = this.CalendarLook;

			ViewStyle viewStyle = this.ViewStyleResolved;
			bool vs2005 = viewStyle == ViewStyle.VisualStudio2005;
			bool office2003 = viewStyle == ViewStyle.Office2003;
			bool office2007 = viewStyle == ViewStyle.Office2007;

			bool alternateMonth = this.IsDayInAlternateMonth( date );
			bool isSelected = office2007 ? this.IsDateSelected( date ) : false;

			bool isToday = date.Date == DateTime.Today;

			AppearanceData defaultValues = new AppearanceData( );

			defaultValues.BorderColor = SystemColors.ControlText;
			defaultValues.BorderAlpha = Alpha.Opaque;
			defaultValues.TextHAlign = HAlign.Right;
			defaultValues.TextVAlign = VAlign.Middle;
			defaultValues.ForeColor = SystemColors.ControlText;
			defaultValues.TextHAlign = HAlign.Right;
			defaultValues.TextVAlign = VAlign.Middle;

			if ( office2003 )
			{
				defaultValues.BackColor = alternateMonth ? Outlook2003Colors.NonWorkingHourTimeSlotBackColor : Outlook2003Colors.WorkingHourTimeSlotBackColor;
			}
			else if ( vs2005 )
			{
				defaultValues.BackColor = alternateMonth ? VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientDark : VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientLight;
			}
			else if ( office2007 )
			{
				UltraCalendarLook look = this.CalendarLook;
				
				Outlook2007ColorSchemeCollection allSchemes = look.Outlook2007ColorSchemes;

				Outlook2007ColorScheme scheme = null != owner 
					? owner.GetResolvedOutlook2007ColorScheme( allSchemes ) 
					: allSchemes.DefaultScheme;
			
				defaultValues.BackColor = isSelected 
					? scheme.SelectedDayBackColorMonthViewSingle 
					: alternateMonth 
					? scheme.AlternateMonthDayBackColor
					: scheme.DayBackColor;

				defaultValues.BorderColor = isToday ? scheme.CurrentDayBorderColor : scheme.DayBorderColor;
				defaultValues.BorderColor2 = defaultValues.BorderColor;
			}
			else
			{
				defaultValues.BackColor = alternateMonth ? SystemColors.ControlLight : SystemColors.Window;
			}

			calendarLook.ResolveDayAppearance( this.ScheduleControlRole, date, ref appData, ref requestedProps,
				isSelected, this.IsDayActive( date ), false, alternateMonth, this.CalendarInfo, ref defaultValues, owner );

			this.ResolveRemainingFontSettings( ref appData, ref requestedProps );

			requestedProps &= ~AppearancePropFlags.FontData;
		}

		#endregion ResolveDayAppearance

		#region ResolveDayHeaderAppearance

		/// <summary>
		/// Resolves appearance for a dayHeader element
		/// </summary>
		/// <param name="date">Resolve appearance for the element to display for this day</param>
		/// <param name="appData">Data to receive data values</param>
		/// <param name="requestedProps">Properties that are being resolved</param>
		/// <param name="owner">owner</param>
		/// <param name="isHotTracking"></param>
		protected internal override void ResolveDayHeaderAppearance( DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner, bool isHotTracking )
		{
			UltraCalendarLook calendarLook = this.CalendarLook;

			ViewStyle viewStyle = this.ViewStyleResolved;

			bool vs2005 = viewStyle == ViewStyle.VisualStudio2005;
			bool office2003 = viewStyle == ViewStyle.Office2003;
			bool office2007 = viewStyle == ViewStyle.Office2007;

			bool alternateMonth = this.IsDayInAlternateMonth( date );
            
			bool isToday = date.Date == DateTime.Today;
            
			AppearanceData defaultValues = new AppearanceData( );

			defaultValues.BorderColor = SystemColors.ControlText;
            defaultValues.BorderAlpha = Alpha.Opaque;

			defaultValues.TextHAlign = HAlign.Right;
			defaultValues.TextVAlign = VAlign.Middle;
			defaultValues.ImageHAlign = HAlign.Left;
			defaultValues.ImageVAlign = VAlign.Middle;
			defaultValues.BackColor = Color.Transparent;
			defaultValues.ForeColor = SystemColors.ControlText;

			if ( office2003 || vs2005 )
			{
				if ( isToday )
				{
					if ( office2003 )
						defaultValues.BackColor = alternateMonth ? Outlook2003Colors.NonWorkingHourTimeSlotBackColor : Outlook2003Colors.WorkingHourTimeSlotBackColor;
					else
						defaultValues.BackColor = alternateMonth ? VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientDark : VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientLight;

					if ( this.ThemesActive )
					{
						if ( office2003 )
							defaultValues.BackColor2 = Outlook2003Colors.GetTodayHeaderBackColor2( defaultValues.BackColor );
						else
							defaultValues.BackColor2 = VisualStudio2005ColorTable.Colors.HighlightNotPressedGradientLight;

					}
					else
					{
						defaultValues.BackColor2 = SystemColors.Control;
					}
					defaultValues.BackGradientStyle = GradientStyle.Vertical;
				}
				else
				{
					defaultValues.BackColor = Color.Transparent;
				}
			}
			else if ( office2007 )
			{
				Outlook2007ColorSchemeCollection allSchemes = calendarLook.Outlook2007ColorSchemes;

				Outlook2007ColorScheme scheme = null != owner 
					? owner.GetResolvedOutlook2007ColorScheme( allSchemes ) 
					: allSchemes.DefaultScheme;
				
				ScheduleDrawUtility.SetDayHeaderAppearancePropertyDefaultValuesOffice2007(
					scheme, isToday, isHotTracking, ref defaultValues );
			}
			
			this.CalendarLook.ResolveDayHeaderAppearance( this.ScheduleControlRole, date, ref appData, ref requestedProps, false, 
				this.IsDayActive( date ), alternateMonth, isHotTracking, this.CalendarInfo, ref defaultValues );

			this.ResolveRemainingFontSettings( ref appData, ref requestedProps );
		}

		#endregion ResolveDayHeaderAppearance

		#region ResolveSelectedDayHeaderAppearance

		internal void ResolveSelectedDayAppearance( DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			// Day we are looking for
			this.CalendarLook.ResolveDayAppearance( this.ScheduleControlRole, date, ref appData, ref requestedProps,
				true, this.IsDayActive( date ), false, this.IsDayInAlternateMonth( date ), this.CalendarInfo );
		}
		/// <summary>
		/// Resolves the appearance settings for given date
		/// </summary>
		/// <param name="date">DateTimeheader resolving from</param>
		/// <param name="appData">Appearance settings</param>
		/// <param name="requestedProps">Props being resolved at the moment</param>
		protected internal override void ResolveSelectedDayHeaderAppearance( DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			UltraCalendarLook calendarLook = this.CalendarLook;

			ViewStyle viewStyle = this.ViewStyleResolved;

			if ( viewStyle == ViewStyle.Office2007 )
			{
				this.ResolveDayHeaderAppearance( date, ref appData, ref requestedProps, null, false );
				return;
			}

			bool vs2005 = viewStyle == ViewStyle.VisualStudio2005;
			bool office2003 = viewStyle == ViewStyle.Office2003;
			bool standard = viewStyle == ViewStyle.Standard;
			bool alternateMonth = this.IsDayInAlternateMonth( date );

			AppearanceData defaultValues = new AppearanceData( );
			defaultValues.ImageHAlign = HAlign.Left;
			defaultValues.ImageVAlign = VAlign.Middle;
			bool useInBuiltColors = !this.HideSelection;

			if ( !useInBuiltColors )
			{
				defaultValues.BackColor = Color.Transparent;
				defaultValues.ForeColor = SystemColors.HighlightText;
			}
            else if (office2003 || standard)
            {
				defaultValues.BackColor = SystemColors.Highlight;
				defaultValues.ForeColor = SystemColors.HighlightText;
			}
			else if ( vs2005 )
			{
				defaultValues.BackColor = this.DefaultSelectedDateBackColor;
				defaultValues.ForeColor = SystemColors.WindowText;
			}

			// Day we are looking for
			calendarLook.ResolveDayHeaderAppearance( this.ScheduleControlRole, date, ref appData, ref requestedProps, useInBuiltColors, this.IsDayActive( date ), alternateMonth,
				this.CalendarInfo, ref defaultValues );
		}

		#endregion ResolveSelectedDayHeaderAppearance

		internal void ResolveWeekHeaderAppearance(object dateOrWeekNumber, ref AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner, bool isHotTracking )
		{
			UltraCalendarLook calendarLook = this.CalendarLook;
			ViewStyle viewStyle = this.ViewStyleResolved;

			bool vs2005 = viewStyle == ViewStyle.VisualStudio2005;
			bool office2007 = viewStyle == ViewStyle.Office2007;

			AppearanceData defaultValues = new AppearanceData();

			if ( vs2005 )
			{
				defaultValues.BackColor = VisualStudio2005ColorTable.Colors.ToolbarGradientLight;
				defaultValues.BackColor2 = VisualStudio2005ColorTable.Colors.ToolbarGradientDark;
				defaultValues.BackGradientStyle = GradientStyle.Horizontal;
			}
			else if ( office2007 )
			{
				Outlook2007ColorSchemeCollection allSchemes = calendarLook.Outlook2007ColorSchemes;

				Outlook2007ColorScheme scheme = null != owner 
					? owner.GetResolvedOutlook2007ColorScheme( allSchemes ) 
					: allSchemes.DefaultScheme;

				Color baseColor = isHotTracking
					? scheme.HotTrackingHeaderBackColor
					: scheme.HeaderBackColor;

				Color baseColor2 = isHotTracking 
					? scheme.HotTrackingHeaderBackColor2
					: scheme.HeaderBackColor2;
				
				defaultValues.BackColor = baseColor;
				defaultValues.BackColor2 = baseColor2;
				defaultValues.BackGradientStyle = GradientStyle.GlassTopLeftBottomLeft;
				defaultValues.BorderColor = scheme.WeekHeaderBorderColor;
				defaultValues.ForeColor = scheme.WeekHeaderForeColor;
			}
			else
			{
				defaultValues.BackColor = SystemColors.Control;
				defaultValues.BorderAlpha = Alpha.Opaque;
			}

			int weekNumber = 0;
			int yearNumber = 0;

			if ( null != dateOrWeekNumber )
			{
				if ( dateOrWeekNumber is DateTime )
				{
					Week tmp = this.CalendarInfo.GetWeek( (DateTime)dateOrWeekNumber );
					weekNumber = tmp.WeekNumber;
					yearNumber = tmp.Year.YearNumber;
				}
				else if ( dateOrWeekNumber is int )
				{
					weekNumber = (int)dateOrWeekNumber;
				}
				else
				{
					Debug.Assert( false, "Invaild object: " + dateOrWeekNumber );
				}
			}
            
			calendarLook.ResolveWeekHeaderAppearance( this.ScheduleControlRole, weekNumber, yearNumber, ref appData,
				ref requestedProps, ref defaultValues, isHotTracking );

			this.ResolveRemainingFontSettings( ref appData, ref requestedProps );
		}

		/// <summary>
		/// This counts visible header columns. Under compressed weekends, Saturday and Sunday share
		/// one column when both are visible. For example, seven visible days give 6 columns.
		/// </summary>
		internal int GetNumberOfVisibleHeaders( )
		{
			if ( this.CalendarInfo == null || this.CalendarInfo.DaysOfWeek == null || GetFirstVisibleDay() == null )
				return 0;
			
			int totalDays = 0;

			for ( int i = 0; i < 7; i++ )
			{				
				if ( this.IsDayOfWeekVisible( (DayOfWeekEnum)i ) )
					totalDays++;
			}

			if ( this.WeekendDisplayStyleResolved == WeekendDisplayStyleEnum.Compressed && this.IsDayOfWeekVisible( DayOfWeekEnum.Saturday ) && this.IsDayOfWeekVisible( DayOfWeekEnum.Sunday ) )
			{
				totalDays--;
			}
			
			return totalDays;
		}

		internal System.DayOfWeek GetActualFirstVisibleDayOfWeek()
		{
			// If you need the visible start of the week use 
			// GetFirstVisibleDayAsDateTime()
			
			return this.firstVisibleDay.DayOfWeek;
		}

		/// <summary>
		/// This returns the cached first visible day, or recomputes it when recalcFirstVisibleDay
		/// is set. The recomputed value is the start of the visible week that contains the first of
		/// the active day's month. For example, with Sunday first and an active day in a month
		/// whose 1st is a Wednesday, it walks back 3 days to the preceding Sunday.
		/// </summary>
		internal override DateTime GetFirstVisibleDayAsDateTime()
		{
			if ( !this.recalcFirstVisibleDay )
				return this.firstVisibleDay;

			// The recomputed value is always written through InternalSetFirstVisibleDay, which
			// clears the recalc flag. Later calls therefore return the cached value until
			// something sets the flag again.
			DateTime date = new DateTime();

			if ( this.CalendarInfo != null )
				date = this.CalendarInfo.ActiveDay.Date;
			else
			{
				this.InternalSetFirstVisibleDay( DateTime.Today );
				return DateTime.Today;
			}

			DateTime newFirstDay = new DateTime( date.Year, date.Month, 1 );

			// We are going to use the activeDate so we need to find its month
			DayOfWeek firstVisibleDay = this.GetFirstVisibleDay();

			// When no day of the week is visible, there is no week start to align to, so the
			// active date itself is returned. It is not cached, so the next call tries again.
			if ( firstVisibleDay == null )
				return this.CalendarInfo.ActiveDay.Date;

			System.DayOfWeek dayType = (System.DayOfWeek)firstVisibleDay.DayOfTheWeek;

			// In compressed weekend mode Saturday and Sunday share one column and cannot start a
			// row. A week that would start on a weekend day therefore starts on the next visible
			// day after Sunday.
			if ( this.InternalGetWeekendDisplayStyle() == WeekendDisplayStyleEnum.Compressed )
			{
				if ( dayType == System.DayOfWeek.Saturday || dayType == System.DayOfWeek.Sunday )
				{
					firstVisibleDay = this.CalendarInfo.DaysOfWeek[ DayOfWeekEnum.Sunday ];
					firstVisibleDay = this.GetNextVisibleDay( firstVisibleDay.DayOfTheWeek );

					if ( firstVisibleDay == null )
					{
						this.InternalSetFirstVisibleDay( date );
						return date;
					}
					else
						dayType = (System.DayOfWeek)firstVisibleDay.DayOfTheWeek;
				}
			}

			// This walks back at most 7 days. That is enough to reach any weekday, so the loop
			// ends on dayType whenever that day exists.
			for ( int i = 1; i <= 7; i++ )
			{
				if ( newFirstDay.DayOfWeek == dayType )
					break;
				newFirstDay = newFirstDay.Subtract( System.TimeSpan.FromDays( 1 ) );
			}

			this.InternalSetFirstVisibleDay( newFirstDay );

			return newFirstDay;
		}

		/// <summary>
		/// Every change to the first visible day goes through here. Besides storing the date, it
		/// stops the recalculation from the active day and asks for an accessibility Reorder notice
		/// on the next paint, because the set of visible days has changed.
		/// </summary>
		internal void InternalSetFirstVisibleDay( DateTime date )
		{
			this.firstVisibleDay = date;
			this.recalcFirstVisibleDay = false;

			this.sendAccessibilityReorderEventOnPaint = true;
		}
       
		#endregion Resolve Appearance Methods
		#region Helper Functions

		/// <summary>
		/// Determines if the date provided falls into a different month from the month of the current date
		/// </summary>
		/// <param name="date">Date to check</param>
		/// <returns>True if falling in alternate month; False if contained in the current month</returns>
		internal bool IsDayInAlternateMonth( DateTime date )
		{
			int value = (DateTime.Today.Month % 2);
			int dateValue = date.Month % 2;
			
			if ( value != dateValue )
				return true;

			return false;

		}

		/// <summary>
		/// Day elements exist only for days on screen, so null means the date is not currently
		/// displayed.
		/// </summary>
		internal DayUIElement FindDayUIElement( DateTime date )
		{
			return this.FindDayUIElement( date, false );
		}

		internal DayUIElement FindDayUIElement( DateTime date, bool verifyUIElements )
		{
			if ( null == this.ControlUIElement )
				return null;

			Day dayOfWeek = this.CalendarInfo.GetDay( date, true );

			// Elements should only be verified when they are visible. It
			// needs to be verified here because otherwise it will not find
			// the day UI element as elements are not generated when they
			// are not visible.
			// 
			if ( verifyUIElements && !this.Visible )
			{
				this.GetCalendarContainerElement().VerifyChildElements( );
			}

			return this.GetCalendarContainerElement().GetDescendant( typeof( DayUIElement ), dayOfWeek ) as DayUIElement;
		}

		/// <summary>
		/// Returns the selectable item located above or below in the direction specified
		/// </summary>
		/// <param name="action">The UltraMonthViewSingleAction to be performed when the user uses a keyboard to navigate the control</param>
		/// <param name="controlKeyDown">True if the user is depressing the ctrl key when the action occurred</param>
		/// <param name="ShiftKeyDown">True if the user is depressing the shift key when the action occurred</param>
		/// <returns>ISelectableItem found in the direction provided; null if does not exist</returns>
		internal ISelectableItem GetSelectableItem( UltraMonthViewSingleAction action, bool controlKeyDown, bool ShiftKeyDown )
		{
			Day selectDay = null;

			DateTime currentActiveDay = this.CalendarInfo.ActiveDay.Date;

			TimeSpan span;

			switch ( action )
			{
				case UltraMonthViewSingleAction.NextDay :
					currentActiveDay = this.GetNextVisibleDay( currentActiveDay );
					selectDay = this.CalendarInfo.GetDay( currentActiveDay, true );
					if ( selectDay != null ) return selectDay;
					break;

				case UltraMonthViewSingleAction.PreviousDay :
					currentActiveDay = this.GetPreviousVisibleDay( currentActiveDay );
					selectDay = this.CalendarInfo.GetDay( currentActiveDay, true );
					if ( selectDay != null ) return selectDay;
					break;

				case UltraMonthViewSingleAction.SameDayOfWeekInNextWeek :
					currentActiveDay = currentActiveDay.AddDays( 7 );
					selectDay = this.CalendarInfo.GetDay( currentActiveDay , true );
					if ( selectDay != null ) return selectDay;
					break;

				case UltraMonthViewSingleAction.SameDayOfWeekInPreviousWeek :
					span = new TimeSpan( 7, 0, 0, 0  );
					currentActiveDay = currentActiveDay.Subtract( span );
					selectDay = this.CalendarInfo.GetDay( currentActiveDay, true );
					if ( selectDay != null ) return selectDay;
					break;

				// FirstDayInWeek always steps back at least one day. If the active day is already
				// the first day, it lands on the same weekday one week earlier.
				case UltraMonthViewSingleAction.FirstDayInWeek :
					System.DayOfWeek firstDay = this.GetActualFirstVisibleDayOfWeek();
					span = new TimeSpan( 1, 0, 0, 0  );
					for ( int i = 0; i < 7; i++ )
					{
						currentActiveDay = currentActiveDay.Subtract( span );
						if ( currentActiveDay.DayOfWeek == firstDay )
							break;
					}
					selectDay = this.CalendarInfo.GetDay( currentActiveDay, true );
					if ( selectDay != null ) return selectDay;
					break;

				// LastDayInWeek likewise always steps forward at least one day, up to the weekday
				// of the last visible day.
				case UltraMonthViewSingleAction.LastDayInWeek :
					System.DayOfWeek lastDay = this.GetLastVisibleDayAsDateTime().DayOfWeek;
					for ( int i = 0; i < 7; i++ )
					{
						currentActiveDay = currentActiveDay.AddDays( 1 );
						if ( currentActiveDay.DayOfWeek == lastDay )
							break;
					}
					selectDay = this.CalendarInfo.GetDay( currentActiveDay, true );
					if ( selectDay != null ) return selectDay;
					break;

				case UltraMonthViewSingleAction.ToggleDaySelection :
					return this.CalendarInfo.ActiveDay;				
				
			}
			return null;
		}

		/// <summary>
		/// Gets the next visible activity based on the current pivotitem
		/// </summary>
		/// <param name="previous">True if the next activity is to be on a previous day;
		/// False if the next activity is to be on a subsequent day</param>
		/// <returns></returns>        
		internal ISelectableItem GetNextVisibleActivity( bool previous )
		{
			DateTime start = this.RemoveTime(this.GetFirstVisibleDayAsDateTime());
			DateTime end = this.RemoveTime(this.GetLastVisibleDayAsDateTime());

			if ( this.pivotItem is Day )
			{
				Day day = (Day)this.pivotItem;
				DayUIElement element = this.FindDayUIElement( day.Date );
				return this.GetNextVisibleActivity( day.Date, previous );
			}

			if ( this.pivotItem is Appointment )
			{
				Appointment app = (Appointment)this.pivotItem;

				// First try multi-day appointments and then look for signle day apts
				//
				UIElement element = this.ControlUIElement.GetDescendant( typeof(MultiDayAppointmentUIElement), app );
				if ( null == element )
					element = this.ControlUIElement.GetDescendant( typeof(SingleDayAppointmentUIElement), app );

				if ( element != null )
				{
					if ( previous )
					{
						// Starting one pixel outside the pivot's element keeps the scan from
						// hitting the pivot itself. Matches on the pivot are also rejected
						// explicitly.
						Point attemptPoint = new Point( element.Rect.Left, element.Rect.Top - 1 );
						return this.GetPreviousVisibleActivity( app.StartDateTime, attemptPoint );
					}
					else
					{
						Point attemptPoint = new Point( element.Rect.Left, element.Rect.Bottom + 1 );
						return this.GetNextVisibleActivity( app.StartDateTime, attemptPoint );
					}
				}
			}
			else if ( this.pivotItem is Holiday )
			{
				Holiday holiday = (Holiday)this.pivotItem;
				UIElement element = this.ControlUIElement.GetDescendant( typeof(MultiDayHolidayUIElement), holiday );
				if ( null == element )
					element = this.ControlUIElement.GetDescendant( typeof(SingleDayHolidayUIElement), holiday );

				if ( element != null )
				{
					if ( previous )
					{
						Point attemptPoint = new Point( element.Rect.Left, element.Rect.Top - 1 );
						return this.GetPreviousVisibleActivity( holiday.StartDate, attemptPoint );
					}
					else
					{
						Point attemptPoint = new Point( element.Rect.Left, element.Rect.Bottom + 1 );
						return this.GetNextVisibleActivity( holiday.StartDate, attemptPoint );
					}
				}
			}
			else if ( this.pivotItem is Note )
			{
				Note note = (Note)this.pivotItem;
				UIElement element = this.ControlUIElement.GetDescendant( typeof(NoteUIElement), note );
				if ( element != null )
				{
					if ( previous )
					{
						Point attemptPoint = new Point( element.Rect.Left, element.Rect.Top - 1 );
						return this.GetPreviousVisibleActivity( note.Date, attemptPoint );
					}
					else
					{
						Point attemptPoint = new Point( element.Rect.Left, element.Rect.Bottom + 1 );
						return this.GetNextVisibleActivity( note.Date, attemptPoint );
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Gets the next visible activity that either directly precedes or follows the date specified
		/// </summary>
		/// <param name="startDate">Date to start search on</param>
		/// <param name="previous">True if the next activity is to be on a previous day;
		/// False if the next activity is to be on a subsequent day</param>
		/// <returns>The IActivity following</returns>
		internal ISelectableItem GetNextVisibleActivity( DateTime startDate, bool previous )
		{
			DayUIElement dayUIElement = this.FindDayUIElement( startDate );

			if ( dayUIElement == null ) return null;

			if ( previous )
			{
				Point attemptPoint = new Point(dayUIElement.Rect.Left, dayUIElement.Rect.Bottom);
				return this.GetPreviousVisibleActivity( startDate, attemptPoint );
			}
			else
			{
				Point attemptPoint = new Point(dayUIElement.Rect.Left, dayUIElement.Rect.Top);
				return this.GetNextVisibleActivity( startDate, attemptPoint );
			}                
		}

		/// <summary>
		/// Gets the next visible activity which follows the starting point provided
		/// </summary>
		/// <param name="startDate">Date for the activity to be on</param>
		/// <param name="startPoint">Point for the activity to be on</param>
		/// <returns>The next IActivity in a downward direction</returns>
		internal ISelectableItem GetNextVisibleActivity( DateTime startDate, Point startPoint )
		{
			DateTime currentDate = this.RemoveTime(startDate);
			DateTime endDate = this.RemoveTime(this.GetLastVisibleDayAsDateTime());

			// Cycle through all valid dates
			while ( currentDate <= endDate )
			{
				// check if the day has activities
				if ( this.CalendarInfo.DoesDateRangeHaveVisibleActivity( currentDate ) )
				{
					DayUIElement dayUIElement = this.FindDayUIElement( currentDate );

					if ( dayUIElement != null )
					{
						int pointX = dayUIElement.Rect.Left + dayUIElement.Rect.Width / 2;
						int pointY = dayUIElement.Rect.Top;

						// Only the start day resumes from the given point. Later days are scanned
						// from their top edge.
						if ( this.RemoveTime(startDate) == this.RemoveTime(currentDate) )
							pointY = startPoint.Y;

						for (int i = pointY; i < dayUIElement.Rect.Bottom; i++)
						{
							Appointment app = this.GetAppointmentFromPoint( pointX, i );
							if ( app != null && app != this.pivotItem
								&& this.RemoveTime(app.StartDateTime) == this.RemoveTime(dayUIElement.Date)
								)
							{
								return app;
							}

							Holiday holiday = this.GetHolidayFromPoint(pointX,i);
							if ( holiday != null && holiday != this.pivotItem
								&& this.RemoveTime(holiday.StartDate) == this.RemoveTime(dayUIElement.Date)
								)
							{
								return holiday;
							}

							Note note = this.GetNoteFromPoint(pointX, i);
							if (note != null && note != this.pivotItem
								&& this.RemoveTime(note.Date) == this.RemoveTime(dayUIElement.Date)
								)
							{
								return note;
							}
						}
					}
				}
				currentDate = this.GetNextVisibleDay(currentDate);

				if (currentDate > endDate)
					return null;
			}
			return null;
		}

		/// <summary>
		/// Gets the visible activity following the starting point provided
		/// </summary>
		/// <param name="startDate">Date of the starting point for the activity to be on</param>
		/// <param name="startPoint">Point of the starting point for the IActivity</param>
		/// <returns>The previous IActivity in a upward direction</returns>
		internal ISelectableItem GetPreviousVisibleActivity( DateTime startDate, Point startPoint )
		{
			DateTime currentDate = this.RemoveTime(startDate);
			DateTime startingDate = this.RemoveTime(this.GetFirstVisibleDayAsDateTime());

			// Cycle through all valid dates
			while ( currentDate >= startingDate )
			{
				// check if the day has activities
				if ( this.CalendarInfo.DoesDateRangeHaveVisibleActivity( currentDate ) )
				{
					DayUIElement dayUIElement = this.FindDayUIElement( currentDate );

					if ( dayUIElement != null )
					{
						int pointX = dayUIElement.Rect.Left + dayUIElement.Rect.Width / 2;
						int pointY = dayUIElement.Rect.Bottom;

						if ( this.RemoveTime(startDate) == this.RemoveTime(currentDate) )
							pointY = startPoint.Y;

						for (int i = pointY; i > dayUIElement.Rect.Top; i--)
						{
							Appointment app = this.GetAppointmentFromPoint( pointX, i );
							if ( app != null && app != this.pivotItem
								&& this.RemoveTime(app.StartDateTime) == this.RemoveTime(dayUIElement.Date)
								)
							{
								return app;
							}

							Holiday holiday = this.GetHolidayFromPoint(pointX,i);
							if ( holiday != null && holiday != this.pivotItem
								&& this.RemoveTime(holiday.StartDate) == this.RemoveTime(dayUIElement.Date) 
								)
							{
								return holiday;
							}

							Note note = this.GetNoteFromPoint(pointX, i);
							if (note != null && note != this.pivotItem
								&& this.RemoveTime(note.Date) == this.RemoveTime(dayUIElement.Date)
								)
							{
								return note;
							}
						}
					}
				}
				currentDate = this.GetPreviousVisibleDay(currentDate);

				if (currentDate < startingDate)
					return null;
			}
			return null;
		}

		internal bool IsWeekendDay( System.DateTime date )
		{
			if ( date.DayOfWeek == System.DayOfWeek.Sunday || date.DayOfWeek == System.DayOfWeek.Saturday )
				return true;
			return false;
		}

		internal DayUIElement GetDayUIElementFromPoint( int x, int y )
		{
			Point pt = new Point( x, y );

			// Need to cycle thru the descendants as there could be multiple month view elements.
			// 
			MonthAreaUIElement monthElement = this.GetCalendarContainerElement( x, y ).GetDescendant( typeof( MonthAreaUIElement ) ) as MonthAreaUIElement;
			if ( monthElement == null )
				return null;

			foreach ( UIElement element in monthElement.ChildElements )
			{
				if ( element is WeekUIElement )
				{
					WeekUIElement weekElement = (WeekUIElement)element;
					foreach ( UIElement weekChildElement in weekElement.ChildElements )
					{
						if ( weekChildElement is DayUIElement )
						{
							DayUIElement dayElement = (DayUIElement)weekChildElement; 
							if ( dayElement.PointInElement(pt, false) )
								return dayElement;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Returns a <see cref="WeekNumberUIElement"/> identified by the x,y
		/// position located on the control area.
		/// </summary>
		/// <param name="x">The x position of the mouse pointer.</param>
		/// <param name="y">The y position of the mouse pointer.</param>
		/// <returns>If the point refers to a <see cref="WeekNumberUIElement"/> element 
		/// specifically, the return object is of type <see cref="WeekNumberUIElement"/> 
		/// otherwise null is returned.</returns>
		internal WeekNumberUIElement GetWeekNumberUIElementFromPoint( int x, int y )
		{
			Point pt = new Point( x, y );

			PreWeekAreaUIElement preWeekArea = (PreWeekAreaUIElement)this.mainElement.GetDescendant( typeof( PreWeekAreaUIElement ) );
			if ( null == preWeekArea )
				return null;

			foreach ( UIElement element in preWeekArea.ChildElements )
			{
				if ( element is WeekNumberUIElement )
				{
					WeekNumberUIElement weekHeaderUIElement = (WeekNumberUIElement)element;
					if ( weekHeaderUIElement.PointInElement( pt) )
						return weekHeaderUIElement;
				}
			}

			return null;
		}

		/// <summary>
		/// Returns a <see cref="DayOfWeekHeaderUIElement"/> identified by the x,y
		/// position located on the control area.
		/// </summary>
		/// <param name="x">The x position of the mouse pointer.</param>
		/// <param name="y">The y position of the mouse pointer.</param>
		/// <returns>If the point refers to a <see cref="DayOfWeekHeaderUIElement"/> element 
		/// specifically, the return object is of type <see cref="DayOfWeekHeaderUIElement"/> 
		/// otherwise null is returned.</returns>
		internal DayOfWeekHeaderUIElement GetDayOfWeekHeaderUIElementFromPoint( int x, int y )
		{
			Point pt = new Point( x, y );
			
			DayOfWeekHeaderAreaUIElement dayOfWeekHeaderArea = (DayOfWeekHeaderAreaUIElement)this.mainElement.GetDescendant( typeof( DayOfWeekHeaderAreaUIElement ) );
			if ( null == dayOfWeekHeaderArea )
				return null;

			foreach (UIElement element in dayOfWeekHeaderArea.ChildElements )
			{
				if ( element is DayOfWeekHeaderUIElement )
				{
					DayOfWeekHeaderUIElement dayOfWeekHeaderUIElement = (DayOfWeekHeaderUIElement)element;
					if ( dayOfWeekHeaderUIElement.PointInElement( pt ) )
						return dayOfWeekHeaderUIElement ;
				}
			}

			return null;
		}
        
		/// <summary>
		/// The resolved style is cached until the related property changes. It comes from the
		/// app-styling role and then the control value, with a default chosen by view style.
		/// </summary>
		internal UIElementBorderStyle BorderStyleDayOfWeekHeaderResolved
		{
			get
			{
				MonthViewSingleBorderStyleCache cache = this.BorderStyleCache as
					MonthViewSingleBorderStyleCache;
				if ( UIElementBorderStyle.Default == cache.borderStyleDayOfWeekHeader )
				{
					UltraScheduleControlRoleBase controlRole = this.ScheduleControlRole;
					ResolutionOrderInfo orderInfo = null != controlRole ? controlRole.GetResolutionOrderInfo( ) 
						: new Infragistics.Win.AppStyling.ResolutionOrderInfo( Infragistics.Win.AppStyling.ResolutionOrder.Control );
					UIRole role = null == controlRole ? null
						: controlRole.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleDayOfWeekHeader );

					ViewStyle viewStyle = this.ViewStyleResolved;
					UIElementBorderStyle defaultRetVal = ViewStyle.Office2007 == viewStyle
						? UIElementBorderStyle.Solid
						: ( ViewStyle.VisualStudio2005 == viewStyle 
						? UIElementBorderStyle.Solid
						: UIElementBorderStyle.RaisedSoft );

					cache.borderStyleDayOfWeekHeader = UltraScheduleControlBase.GetResolvedBorderStyleHelper( role, orderInfo,
						this.BorderStyleDayOfWeekHeader, defaultRetVal );
				}
				return cache.borderStyleDayOfWeekHeader;
			}
		}

		internal UIElementBorderStyle BorderStyleWeekNumberResolved
		{
			get
			{
				MonthViewSingleBorderStyleCache cache = this.BorderStyleCache as
					MonthViewSingleBorderStyleCache;
				if ( UIElementBorderStyle.Default == cache.borderStyleWeekHeader )
				{
					UltraScheduleControlRoleBase controlRole = this.ScheduleControlRole;
					ResolutionOrderInfo orderInfo = null != controlRole ? controlRole.GetResolutionOrderInfo( ) 
						: new Infragistics.Win.AppStyling.ResolutionOrderInfo( Infragistics.Win.AppStyling.ResolutionOrder.Control );
					UIRole role = null == controlRole ? null
						: controlRole.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleWeekHeader );

					ViewStyle viewStyle = this.ViewStyleResolved;
					UIElementBorderStyle defaultRetVal = ViewStyle.Office2007 == viewStyle
						? UIElementBorderStyle.Solid
						: ( ViewStyle.VisualStudio2005 == viewStyle
						? UIElementBorderStyle.None
						: UIElementBorderStyle.RaisedSoft );

					cache.borderStyleWeekHeader = UltraScheduleControlBase.GetResolvedBorderStyleHelper( role, orderInfo,
						this.BorderStyleWeekNumber, defaultRetVal );
				}
				return cache.borderStyleWeekHeader;
			}
		}

		/// <summary>
		/// Compressed weekends need both Saturday and Sunday visible. With either one hidden, the
		/// style is treated as Full, whatever the setting.
		/// </summary>
		internal WeekendDisplayStyleEnum InternalGetWeekendDisplayStyle( )
		{
			if ( !this.IsDayOfWeekVisible( DayOfWeekEnum.Saturday ) || !this.IsDayOfWeekVisible( DayOfWeekEnum.Sunday ) )
				return WeekendDisplayStyleEnum.Full;
			return this.WeekendDisplayStyleResolved;
		}	

		/// <summary>
		/// Invalidates the element tree and causes (re)generation of control UI.
		/// </summary>
		/// <param name="invalidate">True to invalidate the control</param>
		protected override void DirtyControlChildElements( bool invalidate )
		{
			this.mainElement.DirtyChildElements( invalidate );
		}

		/// <summary>
		/// This returns the day number plus any quoted literal that sits right beside the day token
		/// in the long date pattern, such as a day suffix. It follows the culture's formatting
		/// instead of showing a bare number. Any failure falls back to the plain number.
		/// </summary>
		internal string GetDayPortionOfDisplayString( int dayNumber )
		{
			string str = CultureInfo.CurrentCulture.DateTimeFormat.MonthDayPattern;
			char qt = "'".ToCharArray()[ 0 ];

			if ( str.IndexOf( qt ) == -1 )
				return dayNumber.ToString();

			try
			{
				char dayLiteral = (char)'\'';
				string sDateFormat = CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;

				string sDayNumber = dayNumber.ToString();

				if ( !UltraScheduleControlBase.ContainsChar( sDateFormat, dayLiteral ) )
					return sDayNumber;

				// Remove all occurances of dddd, and ddd
				UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "dddd", String.Empty, ref sDateFormat );
				UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "ddd", String.Empty, ref sDateFormat );

				if ( !UltraScheduleControlBase.ContainsChar( sDateFormat, 'd' ) )
					return sDayNumber;
				
				// Now replace dd with d
				UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "dd", "d", ref sDateFormat );

				int indexOfD = -1;
				int counter = 0;
				for ( counter = 0; counter < sDateFormat.Length; counter++ )
				{
					if ( sDateFormat[ counter ] == 'd' )
					{
						if ( !IsPartOfLiteralString( sDateFormat, 'd', counter ) )
						{
							indexOfD = counter;
							break;
						}
					}
				}

				int startingQuot = -1;
				int endingQuot = -1;

				if ( indexOfD < sDateFormat.Length - 1 )
				{
					for ( counter = indexOfD + 1 ; counter < sDateFormat.Length; counter++ )
					{
						if ( sDateFormat[ counter ] == dayLiteral && startingQuot < 0 ) startingQuot = counter;

						if ( sDateFormat[ counter ] == dayLiteral && counter > startingQuot )
						{
							endingQuot = counter;
							break;
						}
					}

					if ( startingQuot>-1 && endingQuot>-1)
					{
						if ( indexOfD == startingQuot - 1 || indexOfD == endingQuot + 1)
						{
							string literals = sDateFormat.Substring( startingQuot + 1, endingQuot - startingQuot - 1 );
							return sDayNumber + literals; 
						}
						else
						{
							return sDayNumber;
						}
					}
					else if ( startingQuot < 0 && endingQuot < 0 )
					{
						if (indexOfD >= 2)
						{
							for ( counter = indexOfD - 1; counter >= 0; counter-- )
							{
								{
									if ( sDateFormat[ counter ] == dayLiteral && endingQuot < 0 )	endingQuot = counter;
									if ( sDateFormat[ counter ] == dayLiteral && counter < endingQuot )
									{
										startingQuot = counter;
										break;
									}
								}
							}
							if ( startingQuot > -1 && endingQuot > -1)
							{
								if ( indexOfD == startingQuot - 1 || indexOfD == endingQuot + 1)
								{
									string literals = sDateFormat.Substring( startingQuot + 1, endingQuot - startingQuot - 1 );
									return literals + sDayNumber ; 
								}
							}
						}
					}
				}

				return sDayNumber;
			}
			catch
			{
				return dayNumber.ToString();
			}						
		}

		/// <summary>
		/// This reports whether pos lies strictly between a pair of single quotes. Quotes pair up
		/// left to right, and each pair is tested in turn.
		/// </summary>
		internal bool IsPartOfLiteralString( string text, char character, int pos )
		{
			char qt = (char)'\'';
			int iSTART = -1;
			int iEND = -1;

			for ( int i = 0; i < text.Length; i++ )
			{
				if( text[ i ] == qt && iSTART < 0 )	iSTART = i;
				if ( text[ i ] == qt && i > iSTART ) iEND = i;

				if(iSTART>-1 && iEND>-1 )
				{
					if(iSTART<pos && iEND>pos) return true;
					else 
					{
						iSTART = -1;
						iEND = -1;
					}
				}
			}

			return false;

		}

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetBorderStyleDayOfWeekHeader( )
		{
			this.borderStyleDayOfWeekHeader = UltraMonthViewSingle.defaultBorderStyleDayOfWeekHeader;
			this.mainElement.DirtyChildElements( );
		}

		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetBorderStyleWeekNumber( )
		{
			this.borderStyleWeekNumber = UltraMonthViewSingle.defaultBorderStyleWeekNumber;
			this.mainElement.DirtyChildElements( );
		}

		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetYearDisplayStyle( )
		{
			this.yearDisplayStyle = UltraMonthViewSingle.defaultYearDisplayStyle;
			this.mainElement.DirtyChildElements( );
		}

		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetDayOfWeekHeaderDisplayStyle( )
		{
			this.dayOfWeekHeaderDisplayStyle = defaultDayOfWeekHeaderDisplayStyle;
			this.mainElement.DirtyChildElements( );
		}

		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetDayOfWeekHeadersVisible( )
		{
			this.dayOfWeekHeadersVisible = defaultDayOfWeekHeadersVisible;
			this.mainElement.DirtyChildElements( );
		}

		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetScrollChangeLarge( )
		{
			this.scrollChangeLarge = defaultScrollChangeLarge;
			this.mainElement.DirtyChildElements( );
		}

		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetVisibleWeeks( )
		{
			this.visibleWeeks = defaultVisibleWeeks;
			this.mainElement.DirtyChildElements( );
		}
		
		protected override void OnCalendarLookChanged(CalendarLookChangedEventArgs args)
		{
			base.OnCalendarLookChanged (args);

			// Set the vertical scroll bar's scroll bar look.
			// 
			if ( args.PropChangeInfo.PropId is PropertyIds
				&& PropertyIds.ScrollBarLook == (PropertyIds)args.PropChangeInfo.PropId
				&& null == args.PropChangeInfo.Trigger
				&& null != this.VerticalScrollBar)
			{
				this.VerticalScrollBar.ScrollBarLook = this.CalendarLook.ScrollBarLook;
			}

			this.ControlUIElement.DirtyChildElements(true);
		}

		// Reset the recalcFirstVisibleDay flag so that the first visible day gets recalculated.
		// 
		protected internal override void OnViewStyleChanged( ViewStyle newValue )
		{
			base.OnViewStyleChanged( newValue );

			this.recalcFirstVisibleDay = true;
		}

		/// <summary>
		/// The calendar info change is mapped to the smallest repaint that covers it. Day-specific
		/// changes dirty one day. Selection changes dirty the month, or only invalidate it when the
		/// selection is just the active day. ActiveDay scrolls the new day into view if it is off
		/// screen.
		/// </summary>
		protected override void OnCalendarInfoChanged(CalendarInfoChangedEventArgs args)
		{
			base.OnCalendarInfoChanged(args);

			UIElement mainCalendarUI = this.ControlUIElement;

			if ( null == mainCalendarUI )
				return;

			if ( 0 == mainCalendarUI.ChildElements.Count )
				mainCalendarUI.VerifyChildElements( );

			UIElement monthOrOwnerAreaElem = null;

			if ( this.IsAppointmentGroupingInEffect )
			{
				monthOrOwnerAreaElem = mainCalendarUI.GetDescendant( typeof( OwnerAreaUIElement ) ) ;
			}
			else
			{
				monthOrOwnerAreaElem = mainCalendarUI.GetDescendant( typeof( MonthAreaUIElement ) );
			}

			if ( null == monthOrOwnerAreaElem )
				return;

			PropertyIds propChangeInfo = (PropertyIds)args.PropChangeInfo.PropId; 
			switch( propChangeInfo )
			{
				case PropertyIds.Appointments :
				case PropertyIds.Holidays :
				case PropertyIds.Notes :
					mainCalendarUI.DirtyChildElements();
					break;

				// Changes to the days of the week or the first day of the week alter where rows
				// start. The first visible day and the scroll anchor are both recomputed so the
				// thumb midpoint matches the new alignment.
				case PropertyIds.DaysOfWeek :
					this.recalcFirstVisibleDay = true;
					// Need to refresh the FirstScrollDate here.
					//
					this.FirstScrollDate = this.GetFirstVisibleDayAsDateTime();
					mainCalendarUI.DirtyChildElements( true );
					break;

				case PropertyIds.FirstDayOfWeek :
					this.recalcFirstVisibleDay = true;
					// Need to refresh the FirstScrollDate here.
					//
					this.FirstScrollDate = this.GetFirstVisibleDayAsDateTime();
					mainCalendarUI.DirtyChildElements( true );
					break;

				case PropertyIds.YearsList :
				case PropertyIds.DaysOfMonth :
				case PropertyIds.DaysOfYear :

					Day day = null;

					// find the day that has changed, this avoids recreating the entire month
					day = (Day)( args.PropChangeInfo.FindSource( typeof( Day ) ) );
					if (null != day)
					{
						DayUIElement element = this.FindDayUIElement( day.Date, true );
						if( null != element )
							element.DirtyChildElements( true );
							
					}
						// else just dirty them all
					else
					{
						monthOrOwnerAreaElem.DirtyChildElements( true );
					}
					break;

				case PropertyIds.Day :
				case PropertyIds.SelectedAppointments :
				case PropertyIds.SelectedHolidays :
				case PropertyIds.SelectedNotes :
					break;

				case PropertyIds.Appearances :
				case PropertyIds.MonthsOfYear :
				case PropertyIds.WeeksOfYear :
				case PropertyIds.MaxSelectedDays :
					mainCalendarUI.DirtyChildElements();
					break;
					
				case PropertyIds.SelectedDays:
				case PropertyIds.AlternateSelectedDays:

					Day newDate = this.CalendarInfo.ActiveDay;

					SelectedDateRanges dateRanges = this.SelectedDateRanges;
					
					bool justSelectedActiveDay = false;
					if ( dateRanges.Count == 1 )
					{
						DateTime temp = dateRanges[ 0 ].StartDate;

						if ( temp == dateRanges[ 0 ].EndDate && temp == newDate.Date )
						{
							justSelectedActiveDay = true;
						}
					}

					// During activity selection, day selection changes are made as a side effect,
					// so repainting the whole month here would be wasted work.
					if ( this.isSelectingActivity )
						break;

					if ( !justSelectedActiveDay )
					{
						monthOrOwnerAreaElem.DirtyChildElements( true );
					}
					else
					{
						// We have to move the active day rect if the selection is changed to
						// by active day alone.
						//
						monthOrOwnerAreaElem.Invalidate( false );
					}

					break;

				case PropertyIds.SelectTypeDay :

					this.ResetSelectionStrategyDay();
					break;

				case PropertyIds.SelectTypeActivity :

					this.ResetSelectionStrategyActivity();
					break;

				case PropertyIds.ActiveDay :

					// Both the old and the new active day's week rows are dirtied so the
					// active-day highlight moves. A new day that is not on screen is scrolled into
					// view instead.
					DayUIElement oldElement = this.FindDayUIElement( this.previousActiveDay, true );

					if ( null != oldElement )
					{
						WeekUIElement weekElement = oldElement.GetAncestor( typeof( WeekUIElement ) ) as WeekUIElement;

						if ( null != weekElement )
							weekElement.DirtyChildElements( );
					}

					DayUIElement newElement = this.FindDayUIElement( this.CalendarInfo.ActiveDay.Date );

					if ( null != newElement )
					{
						WeekUIElement weekElement = newElement.GetAncestor( typeof( WeekUIElement ) ) as WeekUIElement;
						
						if ( null != weekElement )
							weekElement.DirtyChildElements( );
					}
					else
					{
						this.ScrollDayIntoView( this.CalendarInfo.ActiveDay.Date );
					}
                    
					this.previousActiveDay = this.CalendarInfo.ActiveDay.Date;

					this.sendAccessibilityFocusEventOnPaint = true;
					break;

				default:
					mainCalendarUI.DirtyChildElements();					
					break;
			}			

			// Send the reorder notification when appointments, holidays, notes, properties of
			// the calendar info are being changed so the accessibility object's cache gets refreshed.
			// 
			switch ( (PropertyIds)args.PropChangeInfo.PropId )
			{
				case PropertyIds.Appointments :
				case PropertyIds.Holidays :
				case PropertyIds.Notes :
				case PropertyIds.DaysOfWeek :
				case PropertyIds.FirstDayOfWeek :
					this.sendAccessibilityReorderEventOnPaint = true;
					break;
			}
		}

		protected override void OnCalendarInfoAttach( UltraCalendarInfo newInfo, UltraCalendarInfo oldInfo )
		{
			// A disposing control skips the recomputation, because it reads ActiveDay from
			// calendar info that may be going away.
			if (!(this.IsDisposed || isDisposing))
			{
				this.recalcFirstVisibleDay = true; 

				this.FirstScrollDate = this.GetFirstVisibleDayAsDateTime();
			}

			base.OnCalendarInfoAttach( newInfo, oldInfo );
		}

		/// <summary>
		/// Fired when the scroll value has changed
		/// </summary>
		protected override void OnScrollValueChanged()
		{
			// ScrollControl or OnInternalScroll sets this flag when a scroll is refused. The thumb
			// is then snapped back to the value it had before the refused move, and the flag is
			// cleared so only that one change is undone.
			if (this.scrollActionCanceled)
			{
				this.VerticalScrollBar.Value = this.lastScrollValue;
				this.scrollActionCanceled = false;
				return;
			}

			DateTime scrollValueDateTime = this.FirstScrollDate;
			
			// This maps the thumb value back to a date: the offset from the midpoint, times 7
			// days, applied to FirstScrollDate. With Max 109 and Min 0 the midpoint is 54, so a
			// value of 60 gives FirstScrollDate + 42 days.
			int valueToAddOrSubtract7 = ( this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Minimum ) / 2;
			int changeAmount = Math.Abs( this.VerticalScrollBar.Value - valueToAddOrSubtract7 );

			if (this.VerticalScrollBar.Value > valueToAddOrSubtract7)
			{
				scrollValueDateTime = scrollValueDateTime.AddDays( changeAmount * 7 );
			}
			else if (this.VerticalScrollBar.Value < valueToAddOrSubtract7)
			{
				scrollValueDateTime = scrollValueDateTime.Subtract( TimeSpan.FromDays( changeAmount * 7 ) );
			}
            
			// Some cultures can fail on the short date "d" format, so the tip falls back to the
			// default DateTime text rather than throwing from a scroll handler.
			try
			{
				this.scrollTip.ToolTipText = scrollValueDateTime.ToString("d");
			}
			catch
			{
				this.scrollTip.ToolTipText = scrollValueDateTime.ToString();
			}
		}

		/// <summary>
		/// This handles raw scroll bar input. For user-driven scroll types it first raises
		/// BeforeScroll, which can cancel. It then turns the scroll type into a week count and
		/// direction and moves the view. ThumbPosition sets the date directly from the thumb value
		/// instead of calling ScrollControl.
		/// </summary>
		protected override void OnInternalScroll( ScrollEventArgs args )
		{
			// Fire the BeforeScroll event when the user clicks on the scroll bar arrows or drags the thumb.
			//
			switch ( args.Type )
			{
                case ScrollEventType.SmallDecrement:
				case ScrollEventType.SmallIncrement:
				case ScrollEventType.LargeDecrement:
				case ScrollEventType.LargeIncrement:
				case ScrollEventType.ThumbPosition:
				case ScrollEventType.ThumbTrack:
				case ScrollEventType.First:
				case ScrollEventType.Last:
				{
					BeforeScrollEventArgs e = new BeforeScrollEventArgs( this, args.Type );
					this.OnBeforeScroll( e );
					// On cancel the method returns before anything moves. scrollActionCanceled
					// stays true so OnScrollValueChanged restores the old thumb value.
					if ( e.Cancel )
					{
						this.scrollActionCanceled = true;
						return;
					}
					this.scrollActionCanceled = false;
					break;
				}
			}

			int numberOfWeeks = 0;
			bool backward = false;

			switch( args.Type )
			{
				case ScrollEventType.First:

					// First and Last scroll by the thumb's distance to the bar's end. The week
					// count used for the move is then recomputed below from the earliest or latest
					// thumb date.
					numberOfWeeks = this.VerticalScrollBar.Value - this.VerticalScrollBar.Minimum;
					backward = true;

					break;

				case ScrollEventType.Last:
					
					numberOfWeeks = this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Value;
					backward = false;

					break;

				case ScrollEventType.SmallIncrement:

					numberOfWeeks = this.ScrollChangeSmall;
					backward = false;

					break;

				case ScrollEventType.SmallDecrement:

					numberOfWeeks = this.ScrollChangeSmall;
					backward = true;

					break;

				case ScrollEventType.LargeDecrement:

					numberOfWeeks = this.ScrollChangeLarge;
					backward = true;

					break;

				case ScrollEventType.LargeIncrement:

					numberOfWeeks = this.ScrollChangeLarge;
					backward = false;

					break;

				case ScrollEventType.ThumbPosition:

					// Called BEFORE the mouse is being dragged or after we are finished dragging
					// We can skip WeeksScrolled alltogether
					DateTime firstScrollDate = this.FirstScrollDate;
					
					int valueToAddOrSubtract7 = ( this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Minimum ) / 2;
					int changeAmount = Math.Abs( this.VerticalScrollBar.Value - valueToAddOrSubtract7 );

					if (this.VerticalScrollBar.Value > valueToAddOrSubtract7)
					{
						firstScrollDate = firstScrollDate.AddDays( changeAmount * 7 );
					}
					else if ( this.VerticalScrollBar.Value < valueToAddOrSubtract7 )
					{
						firstScrollDate = firstScrollDate.Subtract( TimeSpan.FromDays( changeAmount * 7 ) );
					}
					
					// A thumb date inside Min/MaxDate becomes the first visible day directly.
					// Outside that range, the view is clamped to the week of the nearest bound and
					// the thumb is moved to match. args.NewValue is also set so the scroll bar
					// does not apply the out-of-range value afterwards.
					if ( this.CalendarInfo.MinDate <= firstScrollDate && this.CalendarInfo.MaxDate >= firstScrollDate )
					{
						this.InternalSetFirstVisibleDay( firstScrollDate );

						this.recalcFirstVisibleDay = false;

						// Set the dirty so the calendar control re-draws itself                    
						this.ControlUIElement.DirtyChildElements(true);
					}
					else
					{
						// Today is used only when the thumb date is outside the range yet neither
						// of the checks below matches it.
						DateTime newDate = DateTime.Today;

						if ( firstScrollDate > this.CalendarInfo.MaxDate	)
							newDate = this.GetFirstVisibleDateInWeekFromDate( this.CalendarInfo.MaxDate );

						if ( firstScrollDate < this.CalendarInfo.MinDate )
							newDate = this.GetFirstVisibleDateInWeekFromDate( this.CalendarInfo.MinDate );
									
						this.InternalSetFirstVisibleDay( newDate );

						this.SetThumbPositionFromDate( newDate );
						args.NewValue = this.VerticalScrollBar.Value;

						// Set the dirty so the calendar control re-draws itself                    
						this.mainElement.DirtyChildElements();
					}

					break;

				case ScrollEventType.ThumbTrack:

					firstScrollDate = this.FirstScrollDate;
					
					valueToAddOrSubtract7 = ( this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Minimum ) / 2;
					changeAmount = Math.Abs( this.VerticalScrollBar.Value - valueToAddOrSubtract7 );

					if (this.VerticalScrollBar.Value > valueToAddOrSubtract7)
					{
						firstScrollDate = firstScrollDate.AddDays( changeAmount * 7 );
					}
					else if ( this.VerticalScrollBar.Value < valueToAddOrSubtract7 )
					{
						firstScrollDate = firstScrollDate.Subtract( TimeSpan.FromDays( changeAmount * 7 ) );
					}

					this.scrollTip.ToolTipText = firstScrollDate.ToString( "d" );

					// The tip is shifted 100 pixels left of the cursor so it does not sit under
					// the pointer. The shift only happens when there is room, so X never goes
					// negative.
					Point bestPoint = Cursor.Position;
					
					if ( bestPoint.X > 100 ) bestPoint.X -= 100;
				
					scrollTip.BackColor = SystemColors.Info;

					// A date outside Min/MaxDate is still shown while dragging, but in gray text
					// to mark that the view will not go there.
					if ( firstScrollDate < this.CalendarInfo.MinDate || firstScrollDate > this.CalendarInfo.MaxDate )
						this.scrollTip.ForeColor = SystemColors.GrayText;
					else
						this.scrollTip.ForeColor = SystemColors.InfoText;
	
					// We should only be showing the tip if we are not showing it since we are in
					// a loop here.
					//
					if ( !this.isDraggingScrollThumb )
						scrollTip.Show( bestPoint );

					this.isDraggingScrollThumb = true;

					break;

				case ScrollEventType.EndScroll:

					// We should only be hiding the tip created in the ThumbTrack case
					// if we are showing it.
					//
					if ( this.isDraggingScrollThumb )
					{
						scrollTip.Hide();
						this.isDraggingScrollThumb = false;
					}

					break;
			}
			
			switch( args.Type )
			{
				// Do not call the ScrollControl method if the argument was of type ThumbPosition
				// The ScrollVertical method will be called immediately after this method because
				// the NewValue was modified in the event
				case ScrollEventType.First:
				case ScrollEventType.Last:

					DateTime firstVisibleDay = this.GetFirstVisibleDayAsDateTime();
					
					DateTime firstVisibleDayInWeek = new DateTime();

					TimeSpan span = new TimeSpan();

					// The target is clamped to MinDate and then aligned to the start of a visible
					// week. The span, divided by 7 below, is the number of whole weeks to move.
					if ( args.Type == ScrollEventType.First )
					{
						firstVisibleDayInWeek = this.GetEarliestThumbDate();
						
						if ( firstVisibleDayInWeek < this.CalendarInfo.MinDate )
							firstVisibleDayInWeek = this.CalendarInfo.MinDate;

						firstVisibleDayInWeek = GetFirstVisibleDateInWeekFromDate( firstVisibleDayInWeek );

						span = firstVisibleDay.Subtract( firstVisibleDayInWeek );
					}

					if ( args.Type == ScrollEventType.Last )
					{
						firstVisibleDayInWeek = this.GetLatestThumbDate();
						
						if ( firstVisibleDayInWeek > this.CalendarInfo.MaxDate )
							firstVisibleDayInWeek = this.CalendarInfo.MaxDate;

						firstVisibleDayInWeek = GetFirstVisibleDateInWeekFromDate( firstVisibleDayInWeek );

						span = firstVisibleDayInWeek.Subtract( firstVisibleDay );
					}

					// Integer division drops any leftover days. For example, a span of 20 days
					// scrolls 2 weeks.
					this.ScrollControl( (int)(span.Days/7), backward, args.Type, false );

					break;

				case ScrollEventType.SmallDecrement:
				case ScrollEventType.SmallIncrement:
				case ScrollEventType.LargeDecrement:
				case ScrollEventType.LargeIncrement:
					
					this.ScrollControl( numberOfWeeks, backward, args.Type, false );
					
					break;
			}

			// AfterScroll is skipped for canceled scrolls and for EndScroll. In those cases
			// NewValue is forced back to the actual thumb value so the bar cannot drift away from
			// the view.
			if ( ! this.scrollActionCanceled && args.Type != ScrollEventType.EndScroll )
			{
				AfterScrollEventArgs e = new AfterScrollEventArgs( this, args.Type );
				this.OnAfterScroll( e );
			}
			else
			{
				this.scrollActionCanceled = false;
				args.NewValue = this.VerticalScrollBar.Value;
			}
		}

		#endregion Helper Functions

		internal override System.Type DayGroupingUIElementType
		{
			get
			{
				return typeof( MonthAreaUIElement );
			}
		}
	
		internal override void OnSelectedActivitiesChanged( SelectedActivitiesCollectionBase selectedActivities )
		{
			UltraMonthViewSingle.SelectedActivitiesChangedInfo changeInfo = new 
				UltraMonthViewSingle.SelectedActivitiesChangedInfo( this.ControlUIElement, selectedActivities );

			foreach ( UIElement element in changeInfo.ElementsToDirty )
			{
				element.DirtyChildElements( true );
				element.VerifyChildElements( );
			}
		}

		/// <summary>
		/// Indicates whether the specified key data is mapped to an action in the current state of the control.
		/// </summary>
		/// <param name="keyData"></param>
		/// <returns></returns>
		internal protected override bool IsKeyMapped( Keys keyData )
		{
			return ( this.KeyActionMappings.IsKeyMapped( keyData, (long)CurrentState ) );
		}

		protected override void OnGotFocus(EventArgs e)
		{
			// Make sure the control has focus before we fire the accessbility event.  We don't want to fire the event when the
			// edit control has focus.
			//
            if (this.ContainsFocus)
				AccessibilityNotifyClientsInternal(AccessibleEvents.Focus, 0);
						
			base.OnGotFocus (e);
		
		}

		/// <summary>
		/// Accessibility notices are queued by flags and sent after painting, so clients query an
		/// element tree that has already been rebuilt.
		/// </summary>
		protected override void OnPaint( PaintEventArgs pe )
		{
			base.OnPaint( pe );

			// Call AccessibilityNotifyClientsInternal to raise the focus event
			//
			if ( sendAccessibilityFocusEventOnPaint )
			{
				AccessibilityNotifyClientsInternal( AccessibleEvents.Focus, 0 );
				sendAccessibilityFocusEventOnPaint = false;
			}

			if ( this.sendAccessibilityReorderEventOnPaint )
			{
				this.AccessibilityNotifyClientsInternal( AccessibleEvents.Reorder, -1 );
				this.sendAccessibilityReorderEventOnPaint = false;
			}
		}

		/// <summary>
		/// The single-selection strategies take no toggle argument. Other strategies treat ctrl as
		/// toggle.
		/// </summary>
		internal bool SelectItem( Infragistics.Shared.ISelectableItem item, bool shift, bool control )
		{
			if ( item != null )
			{
				ISelectionStrategy selectionStrategy = ( (ISelectionManager)this ).GetSelectionStrategy( item );
                
				if ( selectionStrategy != null )
				{
					if ( selectionStrategy.GetType() == typeof( SelectionStrategySingle ) || selectionStrategy.GetType() == typeof( SelectionStrategySingleAutoDrag ) )
						return selectionStrategy.ProcessKeyBoardItem( item, shift, control );
					else
						return selectionStrategy.ProcessKeyBoardItem( item, shift, control, control );
				}
			}
			return false;
		}

		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new MonthViewSingleAccessibleObject( this );
		}

		/// <summary>
		/// Constructs a new instance of an AccessibleObject for the specified related objects.
		/// </summary>
		/// <param name="relatedObjects">An array of objects related to this AccessibleObject.</param>
		protected internal override AccessibleObject CreateAccessibilityInstance( object[] relatedObjects  )
		{
			AccessibleObject accessibleObject = null;

			// Only one-object (day) and two-object (multi-day item plus day) combinations have
			// custom accessible objects. Other counts go to the base implementation.
			int count = relatedObjects.Length;

			switch ( count )
			{
				case 1 :
				{
					object obj = relatedObjects[ 0 ];
					if ( obj is DayUIElement )
						accessibleObject = ( new DayUIElement.DayAccessibleObject( obj as DayUIElement ) ).AccessibleObject;

					break;
				}
				case 2 :
				{
					if ( relatedObjects[ 0 ] is MultiDayAppointmentUIElement && relatedObjects[ 1 ] is DayUIElement )
					{
						accessibleObject = ( new MultiDayAppointmentUIElement.PartialMultiDayAppointmentAccessibleObject( 
							relatedObjects[ 0 ] as MultiDayAppointmentUIElement, 
							relatedObjects[ 1 ] as DayUIElement ) ).AccessibleObject;
					}
					else if ( relatedObjects[ 0 ] is MultiDayHolidayUIElement && relatedObjects[ 1 ] is DayUIElement )
					{
						accessibleObject = ( new MultiDayHolidayUIElement.PartialMultiDayHolidayAccessibleObject( 
							relatedObjects[ 0 ] as MultiDayHolidayUIElement, 
							relatedObjects[ 1 ] as DayUIElement ) ).AccessibleObject;
					}
					break;
				}
				case 3 :
				{
					// None at this moment involving 3 or more than 3
					break;
				}
				case 4 :
				{
					// None at this moment involving 3 or more than 3
					break;
				}
			}

			if ( null != accessibleObject )
				return accessibleObject;
			
			return base.CreateAccessibilityInstance( relatedObjects );
		}

		protected override ComponentRole CreateComponentRole()
		{
			return new UltraMonthViewSingleRole( this );
		}

		protected internal override UIRole ControlAreaRole
		{
			get
			{
				return ( this.ComponentRole as UltraMonthViewSingleRole ).GetRole( MonthViewSingleApplicationStylingRole.MonthViewSingleControlArea );
			}
		}


		internal override UltraMonthViewSingleBase.MonthViewSingleBaseBorderStyleCache BorderStyleCache 
		{
			get
			{
				if ( null == this.borderStyleCache )
					this.borderStyleCache = new MonthViewSingleBorderStyleCache( );
				return this.borderStyleCache;
			}
		}

		#region MonthViewSingleAccessibleObject Definition

		/// <summary>
		/// Accessible object representing the UltraMonthViewSingle control.
		/// </summary>
		protected class MonthViewSingleAccessibleObject : UltraMonthViewSingleBase.MonthViewSingleAccessibleObjectBase
		{
			public MonthViewSingleAccessibleObject( UltraMonthViewSingle monthViewSingle ) : base( monthViewSingle )
			{
			}

			/// <summary>
			/// A multi-day appointment or holiday is hit-tested per day, so an accessibility client
			/// sees only the part under the point.
			/// </summary>
			internal override AccessibleObject HitTestSpecial( int x, int y )
			{
				UltraMonthViewSingleBase control = this.Owner as UltraMonthViewSingleBase;

				if ( null != control && null != control.UIElement )
				{
					Point clientPoint = control.PointToClient( new Point( x, y ) );
					UIElement element = control.UIElement.ElementFromPoint( clientPoint );

					MultiDayAppointmentUIElement appointmentElement = element.GetAncestor( typeof( MultiDayAppointmentUIElement ) ) as MultiDayAppointmentUIElement;

					if ( null != appointmentElement )
					{
						Day day = control.GetDayFromPoint( clientPoint.X, clientPoint.Y );

						if ( null != day )
						{
							DayUIElement dayElement = appointmentElement.Parent.GetDescendant( typeof( DayUIElement ), day ) as DayUIElement;

							if ( null != dayElement )
								return appointmentElement.GetPartialMultiDayAppointmentAccessibleObject( dayElement );
						}
					}
					else
					{
						MultiDayHolidayUIElement holidayElement = element.GetAncestor( typeof( MultiDayHolidayUIElement ) ) as MultiDayHolidayUIElement;

						if ( null != holidayElement )
						{
							Day day = control.GetDayFromPoint( clientPoint.X, clientPoint.Y );

							if ( null != day )
							{
								DayUIElement dayElement = holidayElement.Parent.GetDescendant( typeof( DayUIElement ), day ) as DayUIElement;

								if ( null != dayElement )
									return holidayElement.GetPartialMultiDayHolidayAccessibleObject( dayElement );
							}
						}
					}
				}

				return null;
			}
		}

		#endregion MonthViewSingleAccessibleObject Definition
		#region MonthViewSingleActivitiesAccessibleObject Definition



		public class MonthViewSingleActivitiesAccessibleObject : UltraMonthViewSingleBase.MonthViewSingleBaseActivitiesAccessibleObjectBase
		{
			public MonthViewSingleActivitiesAccessibleObject( UltraMonthViewSingle monthViewSingle ) : base( monthViewSingle )
			{
			}



		}


		#endregion MonthViewSingleActivitiesAccessibleObject Definition

		#region SelectedActivitiesChangedInfo

		/// <summary>
		/// This collects the week rows, or whole month areas, touched by the previous and the
		/// current activity selection, so that only those are redrawn. It covers up to two owners'
		/// month areas when the selection moves between owners.
		/// </summary>
		internal class SelectedActivitiesChangedInfo
		{
			private UIElement[] elementsToDirty;

			internal SelectedActivitiesChangedInfo( UIElement containingElement, SelectedActivitiesCollectionBase selectedActivities )
			{
				this.Initialize( containingElement, selectedActivities );
			}

			internal void Initialize( UIElement containingElement, SelectedActivitiesCollectionBase selectedActivities )
			{
				this.elementsToDirty = null;

				UltraMonthViewSingle control = null != containingElement ? containingElement.Control as UltraMonthViewSingle : null;

				if ( null == control || null == selectedActivities )
					return;

				IActivity[] lastSelection = selectedActivities.LastSelection;
				IActivity[] currentSelection = selectedActivities.CurrentSelection;

				Owner lastOwner = lastSelection.Length != 0
					? ( null == lastSelection[ 0 ].Owner || lastSelection[ 0 ].Owner.IsUnassigned ? null : lastSelection[ 0 ].Owner )
					: null;

				Owner currentOwner = currentSelection.Length != 0
					? ( null == currentSelection[ 0 ].Owner || currentSelection[ 0 ].Owner.IsUnassigned ? null : currentSelection[ 0 ].Owner )
					: null;

				Owner[] owners = object.ReferenceEquals( lastOwner, currentOwner )
					? new Owner[] { lastOwner }
					: new Owner[] { lastOwner, currentOwner };

				// Unassigned or null owners map to a null key. If no month area is found for that
				// key, it falls back to the first month area so a redraw still happens.
				MonthAreaUIElement firstMonthArea = containingElement.GetDescendant( typeof( MonthAreaUIElement ), owners[ 0 ] ) as MonthAreaUIElement;
				MonthAreaUIElement secondMonthArea = owners.Length > 1
					? containingElement.GetDescendant( typeof( MonthAreaUIElement ), owners[ 1 ] ) as MonthAreaUIElement
					: null;

				if ( null == firstMonthArea )
					firstMonthArea = containingElement.GetDescendant( typeof( MonthAreaUIElement ) ) as MonthAreaUIElement;

				MonthAreaUIElement[] monthAreas = null != firstMonthArea && null != secondMonthArea
					? new MonthAreaUIElement[] { firstMonthArea, secondMonthArea }
					: new MonthAreaUIElement[] { firstMonthArea };

				ArrayList list = new ArrayList( control.VisibleWeeks );

				for ( int i = 0; i < monthAreas.Length; i++ )
				{
					MonthAreaUIElement monthArea = monthAreas[ i ];

					if ( null == monthArea )
						continue;

					for ( int pass = 0; pass <= 1; pass++ )
					{
						IActivity[] activities = 0 == pass ? lastSelection : currentSelection;

						for ( int j = 0; j < activities.Length; j++ )
						{
							IActivity activity = activities[ j ];

							// Notes are displayed across the whole month area.
							if ( activity is Note )
							{
								if ( !list.Contains( monthArea ) )
									list.Add( monthArea );

								break;
							}

							UIElementsCollection weekElements = monthArea.ChildElements;

							for ( int k = 0; k < weekElements.Count; k++ )
							{
								WeekUIElement weekElement = weekElements[ k ] as WeekUIElement;

								if ( null != weekElement && !list.Contains( weekElement ) )
								{
									DateTime weekStart = weekElement.FirstVisibleDayInWeek.Date;
									// The week row spans from its first visible day up to 6 days
									// 23:59:59 later, so that it overlaps any activity that
									// touches any moment of those seven days.
									DateTime weekEnd = weekStart.Add( new TimeSpan( 6, 23, 59, 59 ) );

									if ( UltraCalendarInfo.DoDateRangesIntersect( weekStart, weekEnd, activity.Start, activity.End ) )
										list.Add( weekElement );
								}
							}
						}
					}
				}

				this.elementsToDirty = list.ToArray( typeof( UIElement ) ) as UIElement[];
			}

			internal UIElement[] ElementsToDirty
			{
				get
				{
					if ( null != this.elementsToDirty )
						return this.elementsToDirty;

					return new UIElement[ 0 ];
				}
			}
		}

		#endregion SelectedActivitiesChangedInfo

		internal int GetDayHeaderHeight( DateTime date )
		{
			return GetDayHeaderHeight( date, true );
		}

		/// <summary>
		/// Gets the height for the date header.
		/// </summary>
		/// <param name="date">Date for which the header height is measured.</param>
		/// <param name="includePadding">Whether to include padding. If true, padding is included in the result height.</param>		
		internal int GetDayHeaderHeight( DateTime date, bool includePadding )
		{
			Size retVal = this.MeasureString( "Wj", date );

			int borderWidth = this.GetDayNumberBorderPaddingConst( );
			int padding = 0;
			if ( includePadding )
			{
				// border is included in the padding because this method is called from GetDayNumberHeight
				// and the height gets used for the headers as well. When there are no borderst the header
				// height ends up smaller that it should be.
				padding += borderWidth;
				padding += DayNumberHeightPadding;
			}

			return retVal.Height + padding;
		}
        
        /// <summary>
		/// Fires the WeekHeaderClickedEvent when the user clicks the Week Header.
		/// </summary>
		/// <param name="week">Week that was clicked.</param>
		/// <returns></returns>
		protected internal override bool FireWeekHeaderClickedEvent(Week week)
		{
			WeekHeaderClickedEventArgs e = new WeekHeaderClickedEventArgs(week);
            
            // Don't select the week by default when the view style is office 2007.
            // 
            e.SelectWeek = ViewStyle.Office2007 != this.ViewStyleResolved;

			this.OnWeekHeaderClicked(e);

			return e.SelectWeek;
		}

		/// <summary>
		/// Gets a value representing the type of DayUIElement associated with this control.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property is overridden in the derived classes. This property may used by other editors and floaters to generate UI.</p>
		/// </remarks>
		protected internal override Type DayUIElementType
		{
			get
			{
				return typeof(DayUIElement);
			}
		}

		internal DateTime FirstVisibleDate
		{
			get { return this.GetFirstVisibleDayAsDateTime(); }
		}

		/// <summary>
		/// This is the last visible date computed from VisibleWeeks, not from the element tree: it
		/// is the start plus weeks × 7 days, stepped back to the nearest visible weekday. For
		/// example, 5 weeks from a Sunday gives the Saturday 34 days later, when Saturday is
		/// visible.
		/// </summary>
		internal DateTime LastVisibleDate
		{
			get 
			{
				DateTime firstVisibleDate = this.GetFirstVisibleDayAsDateTime();
                
				int weeks = this.VisibleWeeks;

				DateTime last = firstVisibleDate.AddDays( weeks * 7 );
				DaysOfWeekCollection collection = this.CalendarInfo.DaysOfWeek;
				
				// loop through the weeks passed in and remove last day of week is false
				for ( int i = 0; i < 7; i++ )
				{
					last = last.AddDays( -1 );

					if ( collection[ last.DayOfWeek ].Visible )
						break;
				}

				return last;
			}
		}
	}
}
