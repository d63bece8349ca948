using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Drawing.Printing;
using System.Diagnostics;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraTimelineView

	public partial class UltraTimelineView : ControlWithActivityBase,
		Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl, IUltraLicensedComponent,
		ISelectionManager,
		ISupportInitialize,
		Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.IUIActionNotifier,
		IEmbeddableEditorOwner
	{
		#region Event Handlers

		#region OnSelectedDateTimeRangeChanging

		/// <summary>
		/// Raised before a new DateTime interval becomes selected.
		/// </summary>
		/// <seealso cref="DateTimeRange"/>
		/// <seealso cref="TimelineOwner.TimeSlotInterval"/>
		[ LocalizedDescription("LD_UltraTimelineView_SelectedDateTimeRangeChanging")]
		public event Infragistics.Win.UltraWinSchedule.SelectedDateTimeRangeChangingHandler SelectedDateTimeRangeChanging
		{
			// Handlers are stored in the control's Events list under a per-event key rather than
			// in a delegate field. Adding the same handler twice makes it run twice, and removing
			// one that was never added does nothing. Every event below is stored the same way.
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_SelectedDateTimeRangeChanging, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_SelectedDateTimeRangeChanging, value );
			}
		}

		/// <summary>
		/// Called when before the selected DateTime intervals become changed.
		/// </summary>
		/// <param name="e"> An args object providing DateTime information.</param>
		/// <seealso cref="DateTimeRange"/>
		/// <seealso cref="TimelineOwner.TimeSlotInterval"/>
		/// <seealso cref="SelectedDateTimeRangeChanging"/>
		protected internal virtual void OnSelectedDateTimeRangeChanging(Infragistics.Win.UltraWinSchedule.SelectedDateTimeRangeChangingEventArgs e)
		{
			// A null args object throws even when no handler is attached, because the check comes
			// before the lookup. Every On method below keeps this rule.
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			// The lookup yields null when nothing is subscribed, and then the event is simply not
			// raised. Handlers run synchronously, in subscription order, and an exception from one
			// propagates to the caller and skips the rest. An override that does not call this
			// base method suppresses the event for every subscriber.
			Infragistics.Win.UltraWinSchedule.SelectedDateTimeRangeChangingHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.SelectedDateTimeRangeChangingHandler)this.Events[UltraTimelineView.EVENT_SelectedDateTimeRangeChanging];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnSelectedDateTimeRangeChanging

		#region OnSelectedDateTimeRangeChanged

		/// <summary>
		/// Raised after a new DateTime interval becomes selected.
		/// </summary>
		/// <seealso cref="DateTimeRange"/>
		/// <seealso cref="TimelineOwner.TimeSlotInterval"/>
		[ LocalizedDescription("LD_UltraTimelineView_SelectedDateTimeRangeChanged")]
		public event Infragistics.Win.UltraWinSchedule.SelectedDateTimeRangeChangedHandler SelectedDateTimeRangeChanged
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_SelectedDateTimeRangeChanged, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_SelectedDateTimeRangeChanged, value );
			}
		}

		/// <summary>
		/// Called when after the selected DateTime interval has become changed.
		/// </summary>
		/// <param name="e"> An args object providing DateTime information.</param>
		/// <seealso cref="DateTimeRange"/>
		/// <seealso cref="TimelineOwner.TimeSlotInterval"/>
		/// <seealso cref="SelectedDateTimeRangeChanged"/>
		protected internal virtual void OnSelectedDateTimeRangeChanged(Infragistics.Win.UltraWinSchedule.SelectedDateTimeRangeChangedEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.SelectedDateTimeRangeChangedHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.SelectedDateTimeRangeChangedHandler)this.Events[UltraTimelineView.EVENT_SelectedDateTimeRangeChanged];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnSelectedDateTimeRangeChanged	
	
		#region OnAppointmentToolTipDisplaying

		/// <summary>
		/// Event triggered when a tooltip is about to be displayed.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_AppointmentToolTipDisplaying")]
		public event Infragistics.Win.UltraWinSchedule.AppointmentToolTipDisplayingHandler AppointmentToolTipDisplaying
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_AppointmentToolTipDisplaying, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_AppointmentToolTipDisplaying, value );
			}
		}

		/// <summary>
		/// Called when a tooltip is about to be displayed.
		/// </summary>
		/// <param name="e"> event args object </param>
		protected internal virtual void OnAppointmentToolTipDisplaying(Infragistics.Win.UltraWinSchedule.AppointmentToolTipDisplayingEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.AppointmentToolTipDisplayingHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.AppointmentToolTipDisplayingHandler)this.Events[UltraTimelineView.EVENT_AppointmentToolTipDisplaying];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnAppointmentToolTipDisplaying

		#region OnHolidayToolTipDisplaying

		/// <summary>
		/// Event triggered when a tooltip is about to be displayed.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_HolidayToolTipDisplaying")]
		public event HolidayToolTipDisplayingHandler HolidayToolTipDisplaying
		{
			add
			{
				this.Events.AddHandler(UltraTimelineView.EVENT_HolidayToolTipDisplaying, value);
			}
			remove
			{
				this.Events.RemoveHandler(UltraTimelineView.EVENT_HolidayToolTipDisplaying, value);
			}
		}
        
		/// <summary>
		/// Called when a tooltip is about to be displayed.
		/// </summary>
		/// <param name="e"> event args object </param>
		protected internal virtual void OnHolidayToolTipDisplaying(HolidayToolTipDisplayingEventArgs  e)
		{
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));
			HolidayToolTipDisplayingHandler eventDelegate = (HolidayToolTipDisplayingHandler)this.Events[UltraTimelineView.EVENT_HolidayToolTipDisplaying];
			if (eventDelegate != null)
				eventDelegate(this, e);
		}

		#endregion // OnHolidayToolTipDisplaying

		#region OnColumnHeaderInitializing

		/// <summary>
		/// Event triggered when a header element is being initialized. This event gives you the opportunity to customize headers.
		/// </summary>
		/// <seealso cref="TimelineOwnerSettings.HeaderStyle"/>
		/// <seealso cref="TimelineOwnerSettings.TimeSlotDisplayInterval"/>
		[ LocalizedDescription("LD_UltraTimelineView_ColumnHeaderInitializing")]
		public event Infragistics.Win.UltraWinSchedule.ColumnHeaderInitializingHandler ColumnHeaderInitializing
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_ColumnHeaderInitializing, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_ColumnHeaderInitializing, value );
			}
		}

		/// <summary>
		/// Called when a header element is being initialized.
		/// </summary>
		/// <param name="e"> A ColumnHeaderInitializingEventArgs object providing control information.</param>
		protected internal virtual void OnColumnHeaderInitializing(Infragistics.Win.UltraWinSchedule.ColumnHeaderInitializingEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.ColumnHeaderInitializingHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.ColumnHeaderInitializingHandler)this.Events[UltraTimelineView.EVENT_ColumnHeaderInitializing];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnColumnHeaderInitializing

		#region OnDateNavigationButtonClicked

		/// <summary>
		/// Event triggered when a timeline view's date navigation buttons are clicked.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_DateNavigationButtonClicked")]
		public event Infragistics.Win.UltraWinSchedule.DateNavigationButtonClickedHandler DateNavigationButtonClicked
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_DateNavigationButtonClicked, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_DateNavigationButtonClicked, value );
			}
		}

		/// <summary>
		/// Called when a timeline view's date navigation buttons are clicked.
		/// </summary>
		/// <param name="e"> A DateNavigationButtonClickedEventArgs object providing control information.</param>
		protected internal virtual void OnDateNavigationButtonClicked(Infragistics.Win.UltraWinSchedule.DateNavigationButtonClickedEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.DateNavigationButtonClickedHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.DateNavigationButtonClickedHandler)this.Events[UltraTimelineView.EVENT_DateNavigationButtonClicked];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnDateNavigationButtonClicked

		#region OnActiveOwnerChanging

		/// <summary>
		/// Event triggered when the control's <see cref="ActiveOwner"/> is about to be changed.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_ActiveOwnerChanging")]
		public event Infragistics.Win.UltraWinSchedule.ActiveOwnerChangingHandler ActiveOwnerChanging
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_ActiveOwnerChanging, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_ActiveOwnerChanging, value );
			}
		}

		/// <summary>
		/// Called when the control's <see cref="ActiveOwner"/> is about to be changed.
		/// </summary>
		/// <param name="e"> An ActiveOwnerChangingEventArgs object providing control information.</param>
		protected internal virtual void OnActiveOwnerChanging(Infragistics.Win.UltraWinSchedule.ActiveOwnerChangingEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.ActiveOwnerChangingHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.ActiveOwnerChangingHandler)this.Events[UltraTimelineView.EVENT_ActiveOwnerChanging];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnActiveOwnerChanging

		#region OnActiveOwnerChanged

		/// <summary>
		/// Event triggered when the control's <see cref="ActiveOwner"/> has been changed.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_ActiveOwnerChanged")]
		public event Infragistics.Win.UltraWinSchedule.ActiveOwnerChangedHandler ActiveOwnerChanged
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_ActiveOwnerChanged, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_ActiveOwnerChanged, value );
			}
		}

		/// <summary>
		/// Called when the control's <see cref="ActiveOwner"/> has been changed.
		/// </summary>
		/// <param name="e"> An ActiveOwnerChangedEventArgs object providing control information.</param>
		protected internal virtual void OnActiveOwnerChanged(Infragistics.Win.UltraWinSchedule.ActiveOwnerChangedEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.ActiveOwnerChangedHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.ActiveOwnerChangedHandler)this.Events[UltraTimelineView.EVENT_ActiveOwnerChanged];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnActiveOwnerChanged

		#region OnPrimaryIntervalChanged

		/// <summary>
		/// Event triggered when a timeline view's primary time slot interval has changed.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_PrimaryIntervalChanged")]
		public event Infragistics.Win.UltraWinSchedule.PrimaryIntervalChangedHandler PrimaryIntervalChanged
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_PrimaryIntervalChanged, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_PrimaryIntervalChanged, value );
			}
		}

		/// <summary>
		/// Called when a timeline view's primary time slot interval has changed.
		/// </summary>
		/// <param name="e"> A PrimaryIntervalChangedEventArgs object providing control information.</param>
		/// <seealso cref="TimelineOwnerSettings.HeaderStyle"/>
		/// <seealso cref="TimelineOwnerSettings.TimeSlotDisplayInterval"/>
		protected internal virtual void OnPrimaryIntervalChanged(Infragistics.Win.UltraWinSchedule.PrimaryIntervalChangedEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.PrimaryIntervalChangedHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.PrimaryIntervalChangedHandler)this.Events[UltraTimelineView.EVENT_PrimaryIntervalChanged];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnPrimaryIntervalChanged

		#region OnVisibleDateTimeRangeChanged

		/// <summary>
		/// Event triggered when the VisibleDateTimeRange has changed.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_VisibleDateTimeRangeChanged")]
		public event Infragistics.Win.UltraWinSchedule.VisibleDateTimeRangeChangedHandler VisibleDateTimeRangeChanged
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_VisibleDateTimeRangeChanged, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_VisibleDateTimeRangeChanged, value );
			}
		}

		/// <summary>
		/// Called when the VisibleDateTimeRange has changed.
		/// </summary>
		/// <param name="e"> A VisibleDateTimeRangeChangedEventArgs object providing DateTime information. </param>
		protected internal virtual void OnVisibleDateTimeRangeChanged(Infragistics.Win.UltraWinSchedule.VisibleDateTimeRangeChangedEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.VisibleDateTimeRangeChangedHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.VisibleDateTimeRangeChangedHandler)this.Events[UltraTimelineView.EVENT_VisibleDateTimeRangeChanged];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnVisibleDateTimeRangeChanged

		#region OnDateTimeIntervalLabelToolTipDisplaying

		/// <summary>
		/// Event triggered when a tooltip is about to be displayed for a column header interval label.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_DateTimeIntervalLabelToolTipDisplaying")]
		public event Infragistics.Win.UltraWinSchedule.DateTimeIntervalLabelToolTipDisplayingHandler DateTimeIntervalLabelToolTipDisplaying
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_DateTimeIntervalLabelToolTipDisplaying, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_DateTimeIntervalLabelToolTipDisplaying, value );
			}
		}

		/// <summary>
		/// Called when a tooltip is about to be displayed for a column header interval label.
		/// </summary>
		/// <param name="e"> event args object </param>
		protected internal virtual void OnDateTimeIntervalLabelToolTipDisplaying(Infragistics.Win.UltraWinSchedule.DateTimeIntervalLabelToolTipDisplayingEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.DateTimeIntervalLabelToolTipDisplayingHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.DateTimeIntervalLabelToolTipDisplayingHandler)this.Events[UltraTimelineView.EVENT_DateTimeIntervalLabelToolTipDisplaying];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnDateTimeIntervalLabelToolTipDisplaying	
	
		#region OnColumnHeaderToolTipDisplaying

		/// <summary>
		/// Event triggered when a tooltip is about to be displayed for a column header.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_ColumnHeaderToolTipDisplaying")]
		public event Infragistics.Win.UltraWinSchedule.ColumnHeaderToolTipDisplayingHandler ColumnHeaderToolTipDisplaying
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_ColumnHeaderToolTipDisplaying, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_ColumnHeaderToolTipDisplaying, value );
			}
		}

		/// <summary>
		/// Called when a tooltip is about to be displayed for a column header.
		/// </summary>
		/// <param name="e"> event args object </param>
		protected internal virtual void OnColumnHeaderToolTipDisplaying(Infragistics.Win.UltraWinSchedule.ColumnHeaderToolTipDisplayingEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.ColumnHeaderToolTipDisplayingHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.ColumnHeaderToolTipDisplayingHandler)this.Events[UltraTimelineView.EVENT_ColumnHeaderToolTipDisplaying];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnColumnHeaderToolTipDisplaying	
	
		#region OnOwnerGroupHeaderToolTipDisplaying

		/// <summary>
		/// Event triggered when a tooltip is about to be displayed for an owner group header
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_OwnerHeaderToolTipDisplaying")]
		public event Infragistics.Win.UltraWinSchedule.OwnerHeaderToolTipDisplayingHandler OwnerHeaderToolTipDisplaying
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_OwnerHeaderToolTipDisplaying, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_OwnerHeaderToolTipDisplaying, value );
			}
		}

		/// <summary>
		/// Called when a tooltip is about to be displayed for an owner group header
		/// </summary>
		/// <param name="e"> event args object </param>
		protected internal virtual void OnOwnerHeaderToolTipDisplaying(Infragistics.Win.UltraWinSchedule.OwnerHeaderToolTipDisplayingEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.OwnerHeaderToolTipDisplayingHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.OwnerHeaderToolTipDisplayingHandler)this.Events[UltraTimelineView.EVENT_OwnerHeaderToolTipDisplaying];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnOwnerHeaderToolTipDisplaying	
	
		#region OnActivityScrollButtonToolTipDisplaying

		/// <summary>
		/// Event triggered when a tooltip is about to be displayed.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_ActivityScrollButtonToolTipDisplaying")]
		public event Infragistics.Win.UltraWinSchedule.ActivityScrollButtonToolTipDisplayingHandler ActivityScrollButtonToolTipDisplaying
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_ActivityScrollButtonToolTipDisplaying, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_ActivityScrollButtonToolTipDisplaying, value );
			}
		}

		/// <summary>
		/// Called when a tooltip is about to be displayed for one of the ActivityScrollButtons
		/// </summary>
		/// <param name="e"> event args object </param>
		protected internal virtual void OnActivityScrollButtonToolTipDisplaying(Infragistics.Win.UltraWinSchedule.ActivityScrollButtonToolTipDisplayingEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.ActivityScrollButtonToolTipDisplayingHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.ActivityScrollButtonToolTipDisplayingHandler)this.Events[UltraTimelineView.EVENT_ActivityScrollButtonToolTipDisplaying];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnActivityScrollButtonToolTipDisplaying

		#region OnActivityScrollButtonClicked

		/// <summary>
		/// Event triggered when a timeline view's Activity scroll buttons are clicked.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_ActivityScrollButtonClicked")]
		public event Infragistics.Win.UltraWinSchedule.ActivityScrollButtonClickedHandler ActivityScrollButtonClicked
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_ActivityScrollButtonClicked, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_ActivityScrollButtonClicked, value );
			}
		}

		/// <summary>
		/// Called when a timeline view's Activity scroll buttons are clicked.
		/// </summary>
		/// <param name="e"> An ActivityScrollButtonClickedEventArgs object providing control information.</param>
		protected internal virtual void OnActivityScrollButtonClicked(Infragistics.Win.UltraWinSchedule.ActivityScrollButtonClickedEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.ActivityScrollButtonClickedHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.ActivityScrollButtonClickedHandler)this.Events[UltraTimelineView.EVENT_ActivityScrollButtonClicked];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnActivityScrollButtonClicked	
		
		#region OnAppointmentEnteringEditMode

		/// <summary>
		/// Event triggered when an appointment is about to enter edit mode.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_AppointmentEnteringEditMode")]
		public event Infragistics.Win.UltraWinSchedule.AppointmentEnteringEditModeHandler AppointmentEnteringEditMode
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_AppointmentEnteringEditMode, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_AppointmentEnteringEditMode, value );
			}
		}

		/// <summary>
		/// Called before an appointment enters edit mode.
		/// </summary>
		/// <param name="e"> An AppointmentEnteringEditModeEventArgs object providing control information.</param>
		protected internal virtual void OnAppointmentEnteringEditMode(Infragistics.Win.UltraWinSchedule.AppointmentEnteringEditModeEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.AppointmentEnteringEditModeHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.AppointmentEnteringEditModeHandler)this.Events[UltraTimelineView.EVENT_AppointmentEnteringEditMode];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnAppointmentEnteringEditMode

		#region OnAppointmentExitingEditMode

		/// <summary>
		/// Event triggered when an appointment is about to exit edit mode.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_AppointmentExitingEditMode")]
		public event Infragistics.Win.UltraWinSchedule.AppointmentExitingEditModeHandler AppointmentExitingEditMode
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_AppointmentExitingEditMode, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_AppointmentExitingEditMode, value );
			}
		}

		/// <summary>
		/// Called before an appointment is about to exit edit mode.
		/// </summary>
		/// <param name="e"> An AppointmentExitingEditModeEventArgs object providing control information.</param>
		protected internal virtual void OnAppointmentExitingEditMode(Infragistics.Win.UltraWinSchedule.AppointmentExitingEditModeEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.AppointmentExitingEditModeHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.AppointmentExitingEditModeHandler)this.Events[UltraTimelineView.EVENT_AppointmentExitingEditMode];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnAppointmentExitingEditMode

		#region OnAppointmentEditModeEntered

		/// <summary>
		/// Event triggered when an appointment enters edit mode.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_AppointmentEditModeEntered")]
		public event Infragistics.Win.UltraWinSchedule.AppointmentEditModeEnteredHandler AppointmentEditModeEntered
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_AppointmentEditModeEntered, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_AppointmentEditModeEntered, value );
			}
		}

		/// <summary>
		/// Called after an appointment has entered edit mode.
		/// </summary>
		/// <param name="e"> An AppointmentEditModeEnteredEventArgs object providing control information.</param>
		protected internal virtual void OnAppointmentEditModeEntered(Infragistics.Win.UltraWinSchedule.AppointmentEditModeEnteredEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.AppointmentEditModeEnteredHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.AppointmentEditModeEnteredHandler)this.Events[UltraTimelineView.EVENT_AppointmentEditModeEntered];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnAppointmentEditModeEntered

		#region OnAppointmentEditModeExited

		/// <summary>
		/// Event triggered when an appointment has exited edit mode.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_AppointmentEditModeExited")]
		public event Infragistics.Win.UltraWinSchedule.AppointmentEditModeExitedHandler AppointmentEditModeExited
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_AppointmentEditModeExited, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_AppointmentEditModeExited, value );
			}
		}

		/// <summary>
		/// Triggered when an appointment has exited edit mode
		/// </summary>
		/// <param name="e"> An AppointmentEditModeExitedEventArgs object providing control information.</param>
		protected internal virtual void OnAppointmentEditModeExited(Infragistics.Win.UltraWinSchedule.AppointmentEditModeExitedEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.AppointmentEditModeExitedHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.AppointmentEditModeExitedHandler)this.Events[UltraTimelineView.EVENT_AppointmentEditModeExited];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnAppointmentEditModeExited

		#region OnSelectedAppointmentsDeleting

		/// <summary>
		/// Raised before one or more appointments are deleted.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_SelectedAppointmentsDeleting")]
		public event Infragistics.Win.UltraWinSchedule.SelectedAppointmentsDeletingHandler SelectedAppointmentsDeleting
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_SelectedAppointmentsDeleting, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_SelectedAppointmentsDeleting, value );
			}
		}

		/// <summary>
		/// This method is called before one or more appointments are deleted.
		/// </summary>
		protected internal virtual void OnSelectedAppointmentsDeleting(Infragistics.Win.UltraWinSchedule.SelectedAppointmentsDeletingEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.SelectedAppointmentsDeletingHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.SelectedAppointmentsDeletingHandler)this.Events[UltraTimelineView.EVENT_SelectedAppointmentsDeleting];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnSelectedAppointmentsDeleting

		#region OnSelectedAppointmentsDeleted

		/// <summary>
		/// Raised after one or more appointments have been deleted.
		/// </summary>
		[ LocalizedDescription("LD_UltraTimelineView_SelectedAppointmentsDeleted")]
		public event Infragistics.Win.UltraWinSchedule.SelectedAppointmentsDeletedHandler SelectedAppointmentsDeleted
		{
			add
			{
				this.Events.AddHandler( UltraTimelineView.EVENT_SelectedAppointmentsDeleted, value );
			}
			remove
			{
				this.Events.RemoveHandler( UltraTimelineView.EVENT_SelectedAppointmentsDeleted, value );
			}
		}

		/// <summary>
		/// This method is called after one or more appointments have been deleted.
		/// </summary>
		protected internal virtual void OnSelectedAppointmentsDeleted(Infragistics.Win.UltraWinSchedule.SelectedAppointmentsDeletedEventArgs e)
		{
			if(e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			Infragistics.Win.UltraWinSchedule.SelectedAppointmentsDeletedHandler eventDelegate = (Infragistics.Win.UltraWinSchedule.SelectedAppointmentsDeletedHandler)this.Events[UltraTimelineView.EVENT_SelectedAppointmentsDeleted];
			if (eventDelegate != null)
				eventDelegate( this, e );
		}

		#endregion // OnSelectedAppointmentsDeleted
		
		#endregion	// Event Handlers

		#region CreateComponentRole (AppStyling)

		/// <summary>
		/// Creates a role that manages the application of settings to this instance.
		/// </summary>
		protected override Infragistics.Win.AppStyling.ComponentRole CreateComponentRole()
		{
			return new UltraTimelineViewRole(this);
		}

		#endregion // CreateComponentRole (AppStyling)

		#region OnApplicationStyleChanged

		internal protected override void OnApplicationStyleChanged()
		{
			// The metrics rely on app styling metrics to control border widths and such.
			//
			this.Metrics.OnApplicationStyleChanged();

			base.OnApplicationStyleChanged();
		}

		#endregion // OnApplicationStyleChanged

		#region TimelineView Specific Stuff.

		#region DateTimeFromPoint

		/// <summary>
		/// Returns the DateTime at the specified point in client coordinates.
		/// </summary>
		/// <param name="point"><SPAN class="resetread">A Point in client coordinates identifying a location in the current view.</SPAN></param>
		/// <param name="columnHeaderElement"><SPAN class="resetread">The <see cref="Infragistics.Win.UltraWinSchedule.TimelineView.ColumnHeaderUIElement"/> at the specified point or null if not present.</SPAN></param>
		/// <returns>Returns a nullable value of <see cref="DateTime"/> representing the DateTime at the specified location or null if not present</returns>
		public DateTime? DateTimeFromPoint( Point point, out ColumnHeaderUIElement columnHeaderElement )
		{
			TimeSlotUIElement timeSlotElement;

			// The public overload discards the time slot element and exposes only the header.
			return this.DateTimeFromPoint( point, out columnHeaderElement, out timeSlotElement );
		}

		/// <summary>
		/// Returns the DateTime at the specified point in client coordinates.
		/// </summary>
		/// <param name="point"><SPAN class="resetread">A Point in client coordinates identifying a location in the current view.</SPAN></param>
		/// <param name="columnHeaderElement"><SPAN class="resetread">The <see cref="Infragistics.Win.UltraWinSchedule.TimelineView.ColumnHeaderUIElement"/> at the specified point or null if not present.</SPAN></param>
		/// <param name="timeSlotElement"><SPAN class="resetread">The <see cref="TimeSlotUIElement"/> at the specified point or null if not present.</SPAN></param>
		/// <returns>Returns a nullable value of <see cref="DateTime"/> representing the DateTime at the specified location or null if not present</returns>
		private DateTime? DateTimeFromPoint( Point point, out ColumnHeaderUIElement columnHeaderElement, out TimeSlotUIElement timeSlotElement )
		{
			// initialize out-params
			//
			columnHeaderElement = null;
			timeSlotElement = null;

			UIElement root = this.UIElement;
			ActivityAreaUIElement activityAreaElement = null;

			// Walks from the deepest element at the point up through its parents and stops at the
			// first column header or activity area, so whichever is nearer the hit element wins. A
			// header's StartTime takes precedence; a time slot is looked up only when an activity
			// area was reached without a header. Null comes back when neither was found, or when
			// no slot is near the point.
			for ( UIElement element = root.ElementFromPoint( point ); element != null; element = element.Parent )
			{
				if ( element is ColumnHeaderUIElement )
				{
					columnHeaderElement = (ColumnHeaderUIElement)element;
					break;
				}
				else if ( element is ActivityAreaUIElement )
				{
					activityAreaElement = (ActivityAreaUIElement)element;
					break;
				}
			}

			// try to get the timeslot from the activity area
			//
			if ( columnHeaderElement == null && activityAreaElement != null )
				timeSlotElement = activityAreaElement.GetNearestTimeSlotElement( point, true );

			// if a header was found return the value
			//
			if ( columnHeaderElement != null )
				return columnHeaderElement.StartTime;

			// else return the timeslot start time if a timeslot was found
			//
			if ( timeSlotElement != null )
				return timeSlotElement.StartTime;

			// else return 'null'
			//
			return null;
		}

		#endregion // DateTimeFromPoint

		#endregion // TimelineView Specific Stuff.	
		
		#region ISelectionManager

		System.Windows.Forms.Control Infragistics.Win.ISelectionManager.GetControl()
		{
			return this;
		}

		void Infragistics.Win.ISelectionManager.ClearInitialSelection()
		{
		}

		Infragistics.Shared.ISelectableItem Infragistics.Win.ISelectionManager.GetPivotItem( Infragistics.Shared.ISelectableItem item )
		{
			// Time slot items map to the time slot pivot and activities to the activity pivot; any
			// other item type has no pivot and gets null.
			if ( item is TimeSlotDescriptor )
				return this.SelectionManager.PivotTimeSlot;
			else if ( item is ActivityBase )
				return this.SelectionManager.PivotActivity as ISelectableItem;
			return null;
		}

		void Infragistics.Win.ISelectionManager.EnterSnakingMode( Infragistics.Shared.ISelectableItem item )
		{
		}

		/// <summary>
		/// Handles a click on a selectable item. An open embedded editor short-circuits everything
		/// and reports true, so neither the pivot activity nor the active owner changes while
		/// editing.
		/// </summary>
		bool Infragistics.Win.ISelectionManager.ActivateItem( Infragistics.Shared.ISelectableItem item )
		{
			if ( null != this.embeddableEditorManager && this.embeddableEditorManager.IsInEditMode( ) )
				return true;

			// The item is classified by the first type that matches, in the order time slot, owner
			// element, activity. A later cast is only tried when the earlier ones failed, so at
			// most one of td, oe and activity is non-null.
			TimeSlotDescriptor td = item as TimeSlotDescriptor;
			OwnerUIElement oe = null == td ? item as OwnerUIElement : null;
			ActivityBase activity = null == td && null == oe ? item as ActivityBase : null;

			// The pivot activity is moved before the merged-grouping check below, so
			// single-selection modes update it even when the active owner is left alone.
			if ( null != activity )
			{
				UltraCalendarInfo ci = CalendarInfo;
				if ( SelectType.Single == ci.SelectTypeActivity || SelectType.SingleAutoDrag == ci.SelectTypeActivity )
				{
					// Set the pivot activity to the activity so we sure that selection starts at the correct time slot
					// when the activity spans cross more than one single time slot.
					//
					this.SelectionManager.PivotActivity = activity;
				}
			}

			// In merged owner grouping the active owner is never changed from here; the method
			// returns false once the pivot has been handled.
			if ( TimelineViewOwnerGroupingStyle.Merged == this.OwnerGroupingStyleResolved )
				return false;

			// Holidays map to a null owner, as does any item that is neither a time slot, an
			// activity nor an owner element; null is still passed on to the helper.
			Owner newOwner = null;
			if ( null != td )
				newOwner = td.Owner;
			else if ( null != activity )
				newOwner = activity is Holiday ? null : activity.Owner;
			else if ( null != oe )
				newOwner = oe.Owner;
			
			// Only a time slot click passes false here; owner element and activity clicks pass
			// true.
			bool grpHdrOnly = null == td;

			// The value returned is the inverse of what SetActiveOwnerHelper returns.
			return ! this.SetActiveOwnerHelper( newOwner, Infragistics.Win.UIActionNotification.UIAction.WidgetClick, DefaultableBoolean.Default, grpHdrOnly, true );
		}

		/// <summary>
		/// Scrolls horizontally while a selection drag holds the mouse inside an edge zone, then
		/// extends the selection to the time slot under the mouse.
		/// </summary>
		void Infragistics.Win.ISelectionManager.DoDragScrollHorizontal( int timerInterval )
		{
			// get the manager
			//
			SelectionManager selectionMgr = this.SelectionManager;

			// get the mousepoint
			//
			Point mouseLocation = this.PointToClient( Control.MousePosition );

			Rectangle scrollingRectLeft;
			Rectangle scrollingRectRight;

			// get the scrolling rects
			//
			selectionMgr.GetDragScrollBounds( Orientation.Horizontal, mouseLocation, out scrollingRectLeft, out scrollingRectRight );

			TimelineViewScrollManager scrollMgr = this.ScrollManager;

			// sign carries both direction and size: the distance in pixels past the inner edge of
			// a scroll zone, negative toward the left. Example: the left zone ends at X=20 and the
			// mouse is at X=5, giving -15; the right zone starts at X=480 and the mouse is at
			// X=500, giving 20.
			int sign = 0;
			
			if ( mouseLocation.X < scrollingRectLeft.Right )
			{
				sign = scrollingRectLeft.Right - mouseLocation.X;
				sign *= -1;
			}
			else if ( mouseLocation.X > scrollingRectRight.Left )
			{
				sign = mouseLocation.X - scrollingRectRight.Left;
			}

			// A mouse outside both zones leaves sign at 0, so nothing scrolls and the selection is
			// not extended.
			if ( sign != 0 )
			{
				scrollMgr.ProcessDragScroll( Orientation.Horizontal, sign );
				
				// VerifyUIElements must be called prior to verification of the initial selection or the 
				// will not be positioned in a way that the ActivityAreaUIElement can be examined for the item
				//
				this.UIElement.VerifyChildElements();

				// In separate grouping the activity area of the active owner is searched; in any
				// other grouping style null is passed instead.
				Owner owner = this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate ? this.ActiveOwner : null;
				ActivityAreaUIElement activityAreaUIElement = selectionMgr.GetActivityAreaUIElement(owner);

				if ( activityAreaUIElement != null )
				{
					// This uses the mouse location captured before the scroll, so the slot found
					// is the one now under that point after the elements were repositioned.
					TimeSlotUIElement timeSlotEl = activityAreaUIElement.GetNearestTimeSlotElement( mouseLocation );
						
					if ( timeSlotEl != null )
						( (ISelectionManager)this ).SelectRange( timeSlotEl.TimeSlotDescriptor, false );
				}
			}
		}

		/// <summary>
		/// Vertical drag scrolling applies only while an appointment is being dragged; a selection
		/// drag alone returns here without scrolling.
		/// </summary>
		void Infragistics.Win.ISelectionManager.DoDragScrollVertical( int timerInterval )
		{
			if ( ! ( this.appointmentDragManager != null && this.appointmentDragManager.IsDragging ) )
				return;

			// get the mousepoint
			//
			Point mouseLocation = this.PointToClient( Control.MousePosition );

			Rectangle scrollingRectBottom;
			Rectangle scrollingRectTop;
			int earlyScrollInterval = 0;

			// timerInterval is passed by reference, so GetDragScrollBounds can adjust it; the
			// earlyScrollInterval it returns is overwritten on the next lines by the computed
			// distance.
			this.SelectionManager.GetDragScrollBounds( Orientation.Vertical, mouseLocation, out scrollingRectBottom, out scrollingRectTop, ref timerInterval, out earlyScrollInterval );

			// Being above the bottom edge of the first rectangle gives a negative amount equal to
			// that distance; being below the top edge of the second gives a positive one; the
			// first test wins when both hold. Example: a Bottom of 30 with Y at 10 gives -20; a
			// Top of 300 with Y at 320 gives 20.
			bool bottomTest = ( mouseLocation.Y < scrollingRectBottom.Bottom );
			bool topTest = ( mouseLocation.Y > scrollingRectTop.Top );

			int sign = earlyScrollInterval = ( bottomTest ? ( scrollingRectBottom.Bottom - mouseLocation.Y ) * -1 : topTest ? mouseLocation.Y - scrollingRectTop.Top : 0 );

			// Zero means the mouse is in neither zone, so no scroll is requested.
			if ( earlyScrollInterval != 0 )
			{
				this.ScrollManager.ProcessDragScroll( Orientation.Vertical, earlyScrollInterval );
			}
		}

		/// <summary>
		/// Tells the caller whether the mouse sits in a horizontal scroll zone; no zone is ever
		/// reported while the selection manager cannot drag.
		/// </summary>
		bool Infragistics.Win.ISelectionManager.DoesDragNeedScrollHorizontal( Point mouseLocation, ref int timerInterval )
		{
			SelectionManager mgr = this.SelectionManager;

			if ( ! mgr.CanDrag )
				return false;

			Rectangle scrollingRectLeft, scrollingRectRight;

			// 250 is the starting value handed to GetDragScrollBounds by reference. Resetting it
			// on every call keeps a value from an earlier call from carrying over.
			timerInterval = 250;

			// check to see where the mouse is.  If its over a scrolling rect, tell the timer to start and we do
			// don't call startigh drag
			//
			return mgr.GetDragScrollBounds( Orientation.Horizontal, mouseLocation, out scrollingRectLeft, out scrollingRectRight, ref timerInterval );
		}

		/// <summary>
		/// Mirrors the horizontal check, but it is gated on an active appointment drag instead of
		/// on CanDrag.
		/// </summary>
		bool  Infragistics.Win.ISelectionManager.DoesDragNeedScrollVertical( Point mouseLocation, ref int timerInterval )
		{
			if ( ! ( this.appointmentDragManager != null && this.appointmentDragManager.IsDragging ) )
				return false;
		
			Rectangle scrollingRectTop, scrollingRectClient;
		
			// Reset on every call for the same reason as in the horizontal check.
			timerInterval = 250;

			// check to see where the mouse is.  If its over a scrolling rect, tell the timer to start and we do
			// don't call startigh drag
			//
			return this.SelectionManager.GetDragScrollBounds( Orientation.Vertical, mouseLocation, out scrollingRectTop, out scrollingRectClient, ref timerInterval );
		}
		
		#endregion	//ISelectionManager

		#region IsInputKey

		/// <summary>
		/// Determines whether a specified key is a regular input key or a special key that requires preprocessing.
		/// </summary>
		/// <param name="keyData">A <see cref="System.Windows.Forms.Keys"/> combination value that represents the key to check.</param>
		/// <returns>true if the specified key is a regular input key; otherwise, false.</returns>
		protected override bool IsInputKey(Keys keyData)
		{
			// Clear the cache so it doesn't interfere w/ our normal handling.
			//
			if ( this.tabNavigationCache != null )
				this.tabNavigationCache.Reset( );

			// Let the base implementation raise this event and handle the logic.
			//
			return base.IsInputKey( keyData );
		}

		#endregion // IsInputKey
	}

	#endregion
}
