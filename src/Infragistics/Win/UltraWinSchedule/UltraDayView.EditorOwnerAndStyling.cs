namespace Infragistics.Win.UltraWinSchedule
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Infragistics.Shared;
    using ToolTip = Infragistics.Win.ToolTip;
    using Infragistics.Win;
    using Infragistics.Win.AppStyling;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinScrollBar;
    using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinSchedule.DayView;

    #endregion Using directives
	#region UltraDayView Class

	/// <summary>
	/// An control that provides a WYSIWYG interface for displaying calendar-related information in a day-based view.
	/// </summary>
	/// <remarks>
	/// <para class="note"><b>Note</b> The UltraDayView control is considered to have focus if it, or one of its child controls, has focus.</para>
	/// </remarks>
	/// <remarks>
	/// <para class="body">An instance of the control can be created by dragging the control from the Toolbox onto the form at design-time, or by creating an instance of the control in code at runtime. The control provides numerous properties that allow the developer to control the layout, appearance and behavior of the control.</para>
	/// </remarks>
	/// <remarks>
	/// <see cref="T:Infragistics.Win.UltraWinSchedule.UltraCalendarInfo"/> for a complete list of properties that must be set to ensure display of data and recurrence patterns within cells.
	/// <para>The properties that must be set are on the <see cref="P:Infragistics.Win.UltraWinSchedule.UltraDayView.CalendarInfo"/> property. The calendar info is used by Schedule controls to share core data elements within a calendar.</para></remarks>
	/// <remarks>
	/// <seealso cref="P:Infragistics.Win.UltraWinSchedule.UltraDayView.CalendarInfo"/>
	/// <seealso cref="T:Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle"/>
	/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti"/>
	/// <seealso cref="T:Infragistics.Win.UltraWinSchedule.UltraWeekView"/>
	/// <seealso cref="P:Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle.CalendarInfo"/>
	/// <seealso cref="P:Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti.CalendarInfo"/>
	/// <seealso cref="P:Infragistics.Win.UltraWinSchedule.UltraWeekView.CalendarInfo"/>
	/// </remarks>
	public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
	{
		#region IEmbeddableEditorOwner.ResolveAppearance

		void IEmbeddableEditorOwner.ResolveEditAppearance(IEditableActivity activity, bool isInEditMode, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			Appointment appointment = activity as Appointment;
			if (appointment != null)
			{
				if (appointment.AllDayEvent)
				{
					this.ResolveAllDayEventAppearance(appointment, ref appearance, ref requestedProps);

					// Capture the font size of event edit appearance
					AppearanceData ad = new AppearanceData();
					AppearancePropFlags Flags = AppearancePropFlags.FontData;
					this.ResolveAllDayEventAppearance(appointment, ref ad, ref Flags, false);

					// Keep the smaller of the two fonts
					appearance.FontData.SizeInPoints = Math.Min(appearance.FontData.SizeInPoints, ad.FontData.SizeInPoints);
				}
				else
				{
					this.ResolveAppointmentAppearance(appointment, ref appearance, ref requestedProps);
				}
			}
		}
		#endregion //IEmbeddableEditorOwner.ResolveAppearance

		#region IEmbeddableEditorOwner.ExitEditMode
		bool IEmbeddableEditorOwner.ExitEditMode(bool forceExit, bool applyChanges)
		{
			return this.EditorInfoProvider.IsInEditMode && this.EditorInfoProvider.GetEditor(editModeActivity).ExitEditMode(forceExit, applyChanges);
		}
		#endregion //IEmbeddableEditorOwner.ExitEditMode

		#region IEmbeddableEditorOwner.EnterEditModeOnActivity
		void IEmbeddableEditorOwner.EnterEditModeOnActivity(IEditableActivity activity, EmbeddableUIElementBase embeddableElement)
		{
			// If the activity is already in edit mode on this control, nothing to do
			if (activity.EditModeControl == this)
				return;

			// If the activity is read only, nothing to do
			if (activity.IsReadOnly)
				return;

			// If the activity is in edit mode in another control, exit edit mode there first.
			//
			if (activity.EditModeControl != null)
			{
				activity.EditModeControl.EditorInfoProvider.ExitEditMode(false, true);

				// Since exiting edit mode could result in the activity the user tried
				// to enter edit mode on due to invalid entries, validation error
				// timer runs out, etc. So if the activity is no longer in edit mode
				// and widget it was associated with was disposed, return.
				//
				if (activity.EditModeControl != null && activity.EditModeControl.EditorInfoProvider.IsInEditMode)
					return;
			}

			if (editModeActivity != null)
			{
				this.EditorInfoProvider.ExitEditMode(false, true);
				
				// Since exiting edit mode could result in the activity the user tried
				// to enter edit mode on due to invalid entries, validation error
				// timer runs out, etc, so if the control is still in edit mode, return
				//
				if (this.EditorInfoProvider.IsInEditMode)
					return;
			}

			// Enter edit mode 
			this.EditorInfoProvider.GetEditor(activity).EnterEditMode(embeddableElement);
		}
		#endregion //IEmbeddableEditorOwner.EnterEditModeOnActivity

		# region IEmbeddableEditorOwner.IsActivityMultiline
		bool IEmbeddableEditorOwner.IsActivityMultiline(IEditableActivity activity)
		{
			Appointment appt = activity as Appointment;

			// See if the appt should be displayed in the all-day event area
			bool isAllDayEvent = this.DisplayAppointmentInAllDayEventArea(appt);

			// For Office07 style if the appt is inn a time slot make sure it spans multiple time
			// slots or we don't want it to appear multilines.
			//
			if (this.ViewStyleResolved == ViewStyle.Office2007)
			{
				if (UltraDayView.SpansMultipleTimeSlots(appt, this.TimeSlotInterval) == false)
					return false;
			}

			return appt != null && !isAllDayEvent;
		}
		#endregion //IEmbeddableEditorOwner.IsActivityMultiline

		#region IEmbeddableEditorOwner.GetEditor
		EmbeddableEditorBase IEmbeddableEditorOwner.GetEditor(IEditableActivity activity)
		{
			return this.AppointmentEditorResolved;
		}
		#endregion //IEmbeddableEditorOwner.GetEditor

		#region IEmbeddableEditorOwner.IsInEditMode
		bool IEmbeddableEditorOwner.IsInEditMode
		{
			get { return this.editModeActivity != null; }
		}
		#endregion //IEmbeddableEditorOwner.IsInEditMode

		#region IEmbeddableEditorOwner.IsKeyMapped
		bool IEmbeddableEditorOwner.IsKeyMapped(Keys keyData)
		{
			return this.KeyActionMappings.IsKeyMapped(keyData, (long)this.CurrentState);
		}
		#endregion //IEmbeddableEditorOwner.IsKeyMapped

		#region IEmbeddableEditorOwner.IsActivityInEditMode
		bool IEmbeddableEditorOwner.IsActivityInEditMode(IEditableActivity activity)
		{
			if (activity == null)
				return false;

			return activity.IsInEditMode && activity.EditModeControl != null && activity.EditModeControl == this;
		}
		#endregion //IEmbeddableEditorOwner.IsActivityInEditMode

		#region IEmbeddableEditorOwner.OnEditorBeforeEnterEditMode

		bool IEmbeddableEditorOwner.OnEditorBeforeEnterEditMode(EmbeddableEditorBase editor, IEditableActivity activity)
		{
			if (editor == null)
				return false;

			if (activity == null)
				return false;

			// Need to store this so that we know which activity
			// is entering edit mode so that we can set the activity's EditModeControl
			// in the BeforeEnterEditMode handler.
			//
			activityEnteringEditMode = activity;

			// Hook our editor events
			this.HookEditorEvents(editor, false);

			return true;
		}

		#endregion //IEmbeddableEditorOwner.OnEditorBeforeEnterEditMode

		#region IEmbeddableEditorOwner.OnActivityDoubleClick
		void IEmbeddableEditorOwner.OnActivityDoubleClick(IEditableActivity activity)
		{
			this.DoubleClickReceived = true;
			switch (activity.ActivityType)
			{
				case ActivityTypeEnum.Appointment:
				{
					this.DoAppointmentDoubleClick(activity as Appointment);
					break;
				}
				default:
				{
					Debug.Fail("What other type of activity could be double clicked?: " + activity.ActivityType.ToString());
					break;
				}
			}
		}
		#endregion //IEmbeddableEditorOwner.OnActivityDoubleClick

		#region IEmbeddableEditorOwner.WrapActivityText
		bool IEmbeddableEditorOwner.WrapActivityText(IEditableActivity activity)
		{
			return true;
		}
		#endregion //IEmbeddableEditorOwner.WrapActivityText

		#region IEmbeddableEditorOwner.GetSpellChecker
		Infragistics.Win.UltraWinSpellChecker.IUltraSpellChecker IEmbeddableEditorOwner.GetSpellChecker(IEditableActivity activity)
		{
			if (activity.ActivityType == ActivityTypeEnum.Appointment)
				return this.CalendarInfo.SpellCheckerForAppointmentSubject;
			
			return null;
		}
		#endregion //IEmbeddableEditorOwner.GetSpellChecker

		#region IEmbeddableEditorOwner.ActivityInEditMode
		IEditableActivity IEmbeddableEditorOwner.ActivityInEditMode
		{
			get { return this.editModeActivity; }
		}
		#endregion //IEmbeddableEditorOwner.ActivityInEditme

		#region HookEditorEvents

		internal override void HookEditorEvents(EmbeddableEditorBase editor, bool unhook)
		{
			// Ignore a missing or disposed editor.
			//
			if (editor == null || editor.Disposed)
				return;

			if (unhook)
			{
				#region Unhook events
				editor.ValueChanged				-= new System.EventHandler(						this.Editor_OnValueChanged);
				editor.BeforeEnterEditMode		-= new System.ComponentModel.CancelEventHandler(	this.Editor_OnBeforeEnterEditMode);
				editor.AfterEnterEditMode		-= new System.EventHandler(							this.Editor_OnAfterEnterEditMode);
				editor.BeforeExitEditMode		-= new BeforeExitEditModeEventHandler(				this.Editor_OnBeforeExitEditMode);
				editor.AfterExitEditMode		-= new System.EventHandler(							this.Editor_OnAfterExitEditMode);
				editor.KeyDown					-= new System.Windows.Forms.KeyEventHandler(		this.Editor_OnKeyDown);
				#endregion Unhook events
			}
			else
			{
				#region Hook events
				editor.ValueChanged				+= new System.EventHandler(						this.Editor_OnValueChanged);
				editor.BeforeEnterEditMode		+= new System.ComponentModel.CancelEventHandler(	this.Editor_OnBeforeEnterEditMode);
				editor.AfterEnterEditMode		+= new System.EventHandler(							this.Editor_OnAfterEnterEditMode);
				editor.BeforeExitEditMode		+= new BeforeExitEditModeEventHandler(				this.Editor_OnBeforeExitEditMode);
				editor.AfterExitEditMode		+= new System.EventHandler(							this.Editor_OnAfterExitEditMode);
				editor.KeyDown					+= new System.Windows.Forms.KeyEventHandler(		this.Editor_OnKeyDown);
				#endregion Hook events
			}
		}
		#endregion HookEditorEvents

		#region ShouldIncludeEditElements

		internal bool ShouldIncludeEditElements(IEditableActivity activity)
		{
			return 
				this.ShowEditorButtons != ShowEditorButtons.None || 
				activity == this.activityEnteringEditMode || 
				activity == this.editModeActivity;
		}

		#endregion //ShouldIncludeEditElements

		#region Event handlers

		#region Editor_OnValueChanged
        private void Editor_OnValueChanged(object sender, System.EventArgs e)
        {
            if (this.clickToAddAppointment != null && this.clickToAddAppointment == this.editModeActivity)
                this.clickToAddAppointmentModified = true;

        }
        #endregion //Editor_OnValueChanged

        #region Editor_OnBeforeEnterEditMode
        private void Editor_OnBeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.activityEnteringEditMode == null)
				return;

			if (!e.Cancel)
			{
				EmbeddableEditorBase editor = this.EditorInfoProvider.GetEditor(activityEnteringEditMode);

				// Keep track of the activity in edit mode
				// so that we can set its EditModeControl properly.
				//
				IEditableActivity activity = editor.ElementBeingEdited.OwnerContext as IEditableActivity;
				if (activity == null)
					return;

				this.activityEnteringEditMode = null;

				// Now set the activity's EditModeControl
				//
				activity.EditModeControl = this;
				this.editModeActivity = activity;

				// If this is an all-day event we have to align the editing
				// text box with the all-day event text area position.
				//
				if ((this.editModeActivity as Appointment).AllDayEvent && editor.ElementBeingEdited != null)
				{
					Rectangle parentRect = editor.ElementBeingEdited.Parent.RectInsideBorders;

					editor.ElementBeingEdited.Rect = parentRect;
				}

				if (editor.ElementBeingEdited != null)
				{
					// This is important for the editors UI to resolve text alignment properly
					editor.ElementBeingEdited.DirtyChildElements(true);
					editor.ElementBeingEdited.VerifyChildElements(true);
				}
			}
		}
		#endregion //Editor_OnBeforeEnterEditMode

		#region Editor_OnAfterEnterEditMode
        private void Editor_OnAfterEnterEditMode(object sender, System.EventArgs e)
        {
            if (this.editModeActivity == null)
				return;

			// Hide any visible tooltips
			if (this.toolTip != null)
				this.toolTip.Hide();

			EmbeddableEditorBase editor = this.EditorInfoProvider.GetEditor(this.editModeActivity);
			if (editor.SupportsSelectableText)
			{
				editor.SelectionStart	= 0;
				editor.SelectionLength	= 0;
			}

			// UltraWeekView overrides ControlUIElement so check for null.
			//
			if (this.ControlUIElement != null)
				this.ControlUIElement.DirtyChildElements(true);
        }
		#endregion Editor_OnAfterEnterEditMode

		#region Editor_OnBeforeExitEditMode
		private void Editor_OnBeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
			// Guard against re-entrancy: the event can be raised again while
			// it is being processed, so return right away in that case.
			//
			if (this.isInBeforeExitEditMode)
				return;

			this.isInBeforeExitEditMode = true;

			try
			{
				EmbeddableEditorBase editor = this.EditorInfoProvider.GetEditor(this.editModeActivity);

				if (!e.Cancel)
				{
					bool wasANewApptClickToAdd = 
						null != this.clickToAddAppointment && 
						this.clickToAddAppointment == this.editModeActivity && 
						(!e.ApplyChanges || !this.clickToAddAppointmentModified);
				
					if (e.ApplyChanges)
					{
						switch (this.editModeActivity.ActivityType)
						{
							case ActivityTypeEnum.Appointment:
							{
								Appointment appt = this.editModeActivity as Appointment;

								// Set the subject property of the appt with the editor's text
								string apptSubject = editor.IsValid ? editor.DataValueToText(editor.Value, editor.ElementBeingEdited.Owner, editor.ElementBeingEdited.OwnerContext) : appt.Subject;
								appt.Subject = apptSubject;

								if (this.autoCreatedAppointment != null && this.autoCreatedAppointment == appt)
								{
									if (null == this.CalendarInfo.Appointments.Add(this.autoCreatedAppointment))
										return;
							
									this.autoCreatedAppointment = null;
								}

								// Now dispatch an AfterAppointmentEdited event
								AppointmentEventArgs aeArgs = new AppointmentEventArgs(appt);
								this.FireEvent(DayViewEventIds.AfterAppointmentEdited, aeArgs);

								break;
							}
							default:
							{
								Debug.Fail("Editing of other than appointments isn't implemented: " + this.editModeActivity.ActivityType.ToString());
								break;
							}
						}
					}

					if (wasANewApptClickToAdd && this.clickToAddAppointment != null)
						this.CalendarInfo.Appointments.Remove(this.clickToAddAppointment);
				}
			}
			finally
			{
				if (null != this.autoCreatedAppointment)
				{
					// We're going to need the start and end times if the appointment will not
					// be displayed in the all day event area.
					//
					
					DateTime start = autoCreatedAppointment.StartDateTime;
					
					// The appointment will actually span a set of time slots so get a single time that
					// lies within the end time of the appointment and the end of the time slot the 
					// appointment will reside in.
					DateTime newSlotEnd = autoCreatedAppointment.EndDateTime;
					
					bool rebuildLayout = false;

					if (this.DisplayAppointmentInAllDayEventArea(autoCreatedAppointment))
					{
						rebuildLayout = true;
						this.AllDayEventManager.Dirty = true;
						this.ControlUIElement.DirtyChildElements(true);
					}
				
					autoCreatedAppointment.Dispose();
					autoCreatedAppointment = null;

					if (!rebuildLayout)
					{
						SelectedTimeSlotRange rng = new SelectedTimeSlotRange(this, start, newSlotEnd.AddSeconds(-1));
						BeforeTimeSlotSelectionChangedEventArgs selChangingArgs = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, rng);
						this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, selChangingArgs);
						if (!selChangingArgs.Cancel)
						{
							this.selectedTimeSlotRange = rng;
							this.ControlUIElement.DirtyChildElements(true);
							this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new System.EventArgs());
						}
					}
				}

				this.isInBeforeExitEditMode = false;
				this.clickToAddAppointment = null;
				this.clickToAddAppointmentModified = false;
			}
        }
		#endregion //Editor_OnBeforeExitEditMode

		#region Editor_OnAfterExitEditMode
		private void Editor_OnAfterExitEditMode(object sender, System.EventArgs e)
        {

			// Only appointments are editable.
			//
			if ( ActivityTypeEnum.Appointment == this.editModeActivity.ActivityType )
				this.HookEditorEvents( this.AppointmentEditorResolved, true );

			this.editModeActivity.EditModeControl = null;
			this.editModeActivity = null;

			// UltraWeekView overrides ControlUIElement so check for null.
			//
			if (this.ControlUIElement != null)
				this.ControlUIElement.DirtyChildElements(true);
        }
		#endregion //Editor_OnAfterExitEditMode

		#region Editor_OnKeyDown
		private void Editor_OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (this.editModeActivity == null)
				return;

			if (this.ControlUIElement != null)
				this.ControlUIElement.ProcessKeyDown(e);
		}
		#endregion //Editor_OnKeyDowin

		#endregion Event handlers

		#region ISilentTextBoxOwner Implementation

		void ISilentTextBoxOwner.OnKeyDown(KeyEventArgs e)
		{
			this.OnKeyDown(e);
		}

		void ISilentTextBoxOwner.OnKeyPress(KeyPressEventArgs e)
		{
			this.OnKeyPress(e);
		}

		void ISilentTextBoxOwner.OnKeyUp(KeyEventArgs e)
		{
			this.OnKeyUp(e);
		}

		bool ISilentTextBoxOwner.ShouldProcessDialogKey(Keys keyData)
		{
			return !this.IsInputKey(keyData);
		}

		#endregion // ISilentTextBoxOwner Implementation

		#region DefaultWorkingHourTimeSlotBorderColor

		internal virtual System.Drawing.Color DefaultWorkingHourTimeSlotBorderColor
		{
			get
			{
				// Call this to make sure that th everything is in sync.
				UltraCalendarLook temp = this.CalendarLook;
				return UltraDayView.GetDefaultTimeSlotBorderColor(this.ViewStyleResolved, true);
			}
		}

		#endregion //DefaultWorkingHourTimeSlotBorderColor	
    
		#region DefaultNonWorkingHourTimeSlotBorderColor

		internal virtual System.Drawing.Color DefaultNonWorkingHourTimeSlotBorderColor
		{
			get
			{
				// Call this to make sure that th everything is in sync.
				UltraCalendarLook temp = this.CalendarLook;
				return UltraDayView.GetDefaultTimeSlotBorderColor(this.ViewStyleResolved, false);
			}
		}

		#endregion //DefaultNonWorkingHourTimeSlotBorderColor	
    
		#region GetDefaultTimeSlotBorderColor

		internal static System.Drawing.Color GetDefaultTimeSlotBorderColor(ViewStyle viewStyle, bool isWorkingHour)
		{
			Color retColor = Color.Empty;
			switch (viewStyle)
			{
				default:
				case ViewStyle.Standard:
				case ViewStyle.Office2007:
					retColor = System.Drawing.SystemColors.ControlDark;
					break;

				case ViewStyle.VisualStudio2005:
					if (XPThemes.CurrentThemeName == null || XPThemes.CurrentThemeName.Equals("Metallic"))
						retColor = System.Drawing.SystemColors.ControlDark;
					else
						retColor = VisualStudio2005ColorTable.Colors.ToolboxGroupHeaderBackColor;
					break;

				case ViewStyle.Office2003:
					retColor = isWorkingHour ? 
						Outlook2003Colors.WorkingHourTimeSlotBorderColor :
						Outlook2003Colors.NonWorkingHourTimeSlotBorderColor;
					break;
			}

			return retColor;
		}

		#endregion //GetDefaultTimeSlotBorderColor	
    
		#region ApplyAdditionalTimeZoneOffset

		internal void ApplyAdditionalTimeZoneOffset(ref DateTime date)
		{
			// Subtract the time offset of the additional time zone from the specified
			// date to get results in the default time zone.
			//
			date = date.Subtract(this.AdditionalTimeZoneUtcOffset);

			// Now add the offset of the local time zone to the date.
			//
            TimeZoneInfo tzInfo = TimeZoneInfo.CurrentTimeZone;
			if (null != tzInfo)
				date = date.Add(tzInfo.UtcOffset);
		}

		#endregion //ApplyAdditionalTimeZoneOffset	
    
		#region TimeSlotsAdditionalTimeZone

		internal TimeSlotsCollection TimeSlotsAdditionalTimeZone
		{
			get
			{
				if (null == this.timeSlotsAdditionalTimeZone)
				{
					this.timeSlotsAdditionalTimeZone = new TimeSlotsCollection(this, this.timeSlotInterval, true);

					if (this.mainElement != null)
						this.mainElement.VerifyChildElements(true);
				}

				return this.timeSlotsAdditionalTimeZone;
			}
		}

		#endregion //TimeSlotsAdditionalTimeZone

		#region TimeSlotsInFirstHour

		internal int TimeSlotsInFirstHour
		{
			get{ return this.GetTimeSlotsInFirstHour(false); }
		}

		#endregion //TimeSlotsInFirstHour	
    
		#region GetTimeSlotsInFirstHour

		internal int GetTimeSlotsInFirstHour(bool additionalTimeZone)
		{
            UltraCalendarInfo calInfo = this.CalendarInfo;

            if (calInfo.LogicalTimeSlotOffset == TimeSpan.Zero && additionalTimeZone == false)
                return this.TimeSlotsPerDescriptor;

            DateTime today = DateTime.Today;
            today = today.Add(calInfo.LogicalTimeSlotOffset);

            if (additionalTimeZone)
                this.ApplyAdditionalTimeZoneOffset(ref today);

            int minutesRemainingInFirstHour = 60 - today.Minute;
            int intervalInMinutes = (int)this.TimeSlotInterval;

			return (int)Math.Ceiling((double)minutesRemainingInFirstHour / (double)intervalInMinutes);

		}

		#endregion //GetTimeSlotsInFirstHour

		#region DoesAppointmentFillTimeSlotsCompletely

		internal bool DoesAppointmentFillTimeSlotsCompletely(Appointment appointment)
		{
			if (appointment == null)
				return false;

			int interval = (int)this.TimeSlotInterval;

			if (appointment.StartDateTime.Minute % interval != 0)
				return false;

			TimeSpan taskLength = appointment.EndDateTime.Subtract(appointment.StartDateTime);

			return (int)taskLength.TotalMinutes % interval == 0;
		}

		#endregion //DoesAppointmentFillTimeSlotsCompletely

		#region CreateComponentRole

		/// <summary>
		/// Creates an instance of the component's component role. Typically overridden by subclassess.
		/// </summary>
		/// <returns>Instance of the component's component role.</returns>
		protected override Infragistics.Win.AppStyling.ComponentRole CreateComponentRole()
		{
			return new UltraDayViewRole(this);
		}

		#endregion //CreateComponentRole
		
		#region OnApplicationStyleChanged

		/// <summary>
		/// Called when Application Style has changed and element tree should be rebuilt.
		/// </summary>
		protected internal override void OnApplicationStyleChanged()
		{
			// Clear the cached heights when the style changes
			this.DirtyCachedHeights();

			// We need to reset the min/max level before the layout gets run
			this.DirtyColumnGroupScrollbar();
			this.DirtyTimeSlots(false);

			this.moreItemsImagesDirty = true;
			
			base.OnApplicationStyleChanged();
		}
		#endregion //OnApplicationStyleChanged

		#region IsTimeSlotInWorkingHour

		internal bool IsTimeSlotInWorkingHour(TimeSlot timeSlot, Owner owner, DateTime date)
		{
			if (null != owner)
				return owner.IsInWorkingHours(timeSlot, date);

			return this.CalendarInfo.IsInWorkingHours(date, timeSlot);
		} 

		#endregion //IsTimeSlotInWorkingHour

		#region ResolveControlAppearanceHelper

		internal void ResolveControlAppearanceHelper(ref AppearanceData appData, ref AppearancePropFlags requestedProps, UltraDayViewRole componentRole)
		{
			UIRole focusedAppearanceRole = componentRole != null ? componentRole.GetRole(DayViewApplicationStylingRole.DayViewControlArea) : null;
			Infragistics.Win.AppStyling.RoleState commonNormalRoleState = Infragistics.Win.AppStyling.RoleState.Normal;		

			// Get the ResolutionOrderInfo for the component role
			//
			ResolutionOrderInfo resolutionOrder = componentRole != null ? componentRole.GetResolutionOrderInfo() : new ResolutionOrderInfo(ResolutionOrder.StyleThenControl);

			#region Apply App-Style Before Color

			if (focusedAppearanceRole != null && resolutionOrder.UseStyleBefore)		
			{
				ApplicationStylingUtilities.ResolveAppearance(
                    focusedAppearanceRole, commonNormalRoleState, ref appData, ref requestedProps);
			}
			#endregion // Apply App-Style Before Color

			#region Apply UIElement Color
			if ( resolutionOrder.UseControlInfo && this.HasAppearance && null != this.appearanceHolder)
				this.appearanceHolder.Appearance.MergeData( ref appData, ref requestedProps );

			#endregion // Apply UIElement Color

			#region Apply App-Style After Color

			if (focusedAppearanceRole != null && resolutionOrder.UseStyleAfter)		
			{
				ApplicationStylingUtilities.ResolveAppearance(
                    focusedAppearanceRole, commonNormalRoleState, ref appData, ref requestedProps);
			}		
			#endregion // Apply App-Style After Color

            // Access the CalendarLook.Outlook2007ColorSchemes collection only once. This collection may not exist in which
            // case, accessing it will create it.
            //
            bool isOutlook2007 = ViewStyle.Office2007 == this.ViewStyleResolved;
            Outlook2007ColorSchemeCollection outlook2007ColorSchemes = isOutlook2007
                ? this.CalendarLook.Outlook2007ColorSchemes
                : null;
            
            Outlook2007ColorScheme scheme = isOutlook2007
                ? outlook2007ColorSchemes.DefaultScheme
                : null;

			if (isOutlook2007)
			{
				// If there is no control background color set, then 
				// set it to the default new day view background color
				// from a UltraCalendarLook.
				//
				// If the flag is not specified then skip it
				//
				if ( (((long)requestedProps) & (long)AppearancePropFlags.BackColor) == (long)AppearancePropFlags.BackColor )
				{
					// See if this flag is already resolved
					//
					if ( ! appData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
					{
						// When highcontrast theme is active then use that instead of the look.
						//
						if ( Utilities.IsHighContrast )
							appData.BackColor = SystemColors.Window;
						else
							appData.BackColor = scheme.ControlBackColor;

						// If we remove this prop from the resolve request then it will save us a few cycles
						// when traversing nested resolution logic - i.e. area -> row -> cell -> img, etc
						//
						requestedProps &= ~AppearancePropFlags.BackColor;
					}
				}


				// If there is no control border color set, then 
				// set it to the default new day view background color
				// from a UltraCalendarLook.
				//
				// If the flag is not specified then skip it
				//
				if ( (((long)requestedProps) & (long)AppearancePropFlags.BorderColor) == (long)AppearancePropFlags.BorderColor )
				{
					// See if this flag is already resolved
					//
					if ( ! appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
					{
						// When highcontrast theme is active then use that instead of the look.
						//
						if ( Utilities.IsHighContrast )
							appData.BorderColor = SystemColors.ControlDark;
						else
							appData.BorderColor = scheme.ControlBorderColor; 

						// If we remove this prop from the resolve request then it will save us a few cycles
						// when traversing nested resolution logic - i.e. area -> row -> cell -> img, etc
						//
						requestedProps &= ~AppearancePropFlags.BorderColor;
					}
				}

			}
		}

		#endregion //ResolveControlAppearanceHelper

		#region ControlAreaRole

		/// <summary>
		/// Gets a reference to the UIRole instance that is associated with the portion of the user interface invoked by right-clicking on the control. Note: it is important that this method only return role information for the specific control area, or else custom contextual menus might display unexpected command sets.</summary>
		protected internal override Infragistics.Win.AppStyling.UIRole ControlAreaRole
		{
			get
			{
				return (this.ComponentRole as UltraDayViewRole).GetRole(DayViewApplicationStylingRole.DayViewControlArea);
			}
		}

		#endregion //ControlAreaRole

		#region ResolveAppointmentFontProperties
		internal void ResolveAppointmentFontProperties(ref string name, ref float largestSizeInPoints)
		{
			UltraDayViewRole dayViewRole = this.ComponentRole as UltraDayViewRole;
			ResolutionOrderInfo resolutionOrder = dayViewRole != null
				? dayViewRole.GetResolutionOrderInfo()
				: new ResolutionOrderInfo(ResolutionOrder.StyleThenControl);

			UIRole focusedAppearanceRole = null;
	
			// Appointment font appearance
			//
			AppearanceBase appearance = null;
			UltraCalendarLook calendarLook = this.CalendarLook;
			if (calendarLook.HasAppointmentAppearance)
				appearance = calendarLook.AppointmentAppearance;

			focusedAppearanceRole = dayViewRole != null
				? dayViewRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleAppointment)
				: null;
			this.ResolveFontPropertiesHelper(focusedAppearanceRole, resolutionOrder, appearance, ref name, ref largestSizeInPoints);


			// Control's appearance
			appearance = null;
			if (this.HasAppearance)
				appearance = this.Appearance;

			focusedAppearanceRole = dayViewRole != null
				? dayViewRole.GetRole(DayViewApplicationStylingRole.DayViewControlArea)
				: null;
			this.ResolveFontPropertiesHelper(focusedAppearanceRole, resolutionOrder, appearance, ref name, ref largestSizeInPoints);

			if (this.IsPrint && 0 < this.printTimeSlotFontSize)
				largestSizeInPoints = this.printTimeSlotFontSize;
		}
		#endregion // ResolveAppointmentFontProperties

		#region ResolveDayHeaderFontProperties
		internal void ResolveDayHeaderFontProperties(ref string name, ref float largestSizeInPoints)
		{
			UltraDayViewRole dayViewRole = this.ComponentRole as UltraDayViewRole;
			ResolutionOrderInfo resolutionOrder = dayViewRole != null
				? dayViewRole.GetResolutionOrderInfo()
				: new ResolutionOrderInfo(ResolutionOrder.StyleThenControl);

			UIRole focusedAppearanceRole = null;
	
			// Day header font appearance
			//
			AppearanceBase appearance = null;
			UltraCalendarLook calendarLook = this.CalendarLook;
			if (calendarLook.HasDayHeaderAppearance)
				appearance = calendarLook.DayHeaderAppearance;

			focusedAppearanceRole = dayViewRole != null
				? dayViewRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleDayHeader)
				: null;
			this.ResolveFontPropertiesHelper(focusedAppearanceRole, resolutionOrder, appearance, ref name, ref largestSizeInPoints);


			// Control's appearance
			appearance = null;
			if (this.HasAppearance)
				appearance = this.Appearance;

			focusedAppearanceRole = dayViewRole != null
				? dayViewRole.GetRole(DayViewApplicationStylingRole.DayViewControlArea)
				: null;
			this.ResolveFontPropertiesHelper(focusedAppearanceRole, resolutionOrder, appearance, ref name, ref largestSizeInPoints);
		}
		#endregion // ResolveDayHeaderFontProperties

		#region ResolveFontPropertiesHelper
		private void ResolveFontPropertiesHelper(
			UIRole role,
			ResolutionOrderInfo resolutionOrder, 
			AppearanceBase controlAppearance,
			ref string name,
			ref float largestSizeInPoints)
		{
			AppearanceData appData = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.FontData | AppearancePropFlags.ForeColor;

			// App-Style before ...
			if (resolutionOrder.UseStyleBefore)
			{
				ApplicationStylingUtilities.ResolveAppearance(role, Infragistics.Win.AppStyling.RoleState.Normal, ref appData, ref flags);
				ResolveFontPropertiesForMaxHeight(ref appData, ref flags, ref name, ref largestSizeInPoints);
			}

			// UIElement Group ...
			if (resolutionOrder.UseControlInfo)
			{
				appData = new AppearanceData();
				flags = AppearancePropFlags.FontData | AppearancePropFlags.ForeColor;

				if ((controlAppearance != null) && controlAppearance.HavePropertiesBeenSet(flags))
					controlAppearance.MergeData(ref appData, ref flags);

				ResolveFontPropertiesForMaxHeight(ref appData, ref flags, ref name, ref largestSizeInPoints);
			}


			// App-Style after ...
			if (resolutionOrder.UseStyleAfter)
			{
				appData = new AppearanceData();
				flags = AppearancePropFlags.FontData | AppearancePropFlags.ForeColor;

				ApplicationStylingUtilities.ResolveAppearance(role, Infragistics.Win.AppStyling.RoleState.Normal, ref appData, ref flags);
				ResolveFontPropertiesForMaxHeight(ref appData, ref flags, ref name, ref largestSizeInPoints);
			}
		}
		#endregion //ResolveFontPropertiesHelper

		#region ResolveFontPropertiesForMaxHeight
		private static void ResolveFontPropertiesForMaxHeight(
			ref AppearanceData appData,
			ref AppearancePropFlags requestedProps,
			ref string name,
			ref float largestSizeInPoints)
		{
			if (name == null || (name.Length == 0 && ((long)requestedProps & (long)AppearancePropFlags.ForeColor) == 0))
				name = appData.FontData.Name;

			if (((long)requestedProps & (long)AppearancePropFlags.FontData) == 0)
				largestSizeInPoints = Math.Max(largestSizeInPoints, appData.FontData.SizeInPoints);
		}
		#endregion //ResolveFontPropertiesForMaxHeight

		#region SpansMultipleTimeSlots
		internal static bool SpansMultipleTimeSlots(Appointment appointment, TimeSlotInterval timeSlotInterval)
		{
			if (appointment == null)
				return false;

			TimeSpan taskLength = appointment.EndDateTime.Subtract(appointment.StartDateTime);

            return (int)taskLength.TotalMinutes > (int)timeSlotInterval;
		}
		#endregion // SpansMultipleTimeSlots	
    
		#region ConfigureToolTip

		/// <summary>
		/// Called to set initial properties on the control's associated <see cref="ToolTip"/> object
		/// </summary>
		/// <remarks>
		/// <p class="body">This method will be called to configure the default properties of the control's associated <see cref="ToolTip"/> component. When overriding this method be sure to call the base implementation. Note that the ToolTip component is only instantiated when needed. The control has an API to provide a delegate that can be used to modify the control's <see cref="ToolTip"/> component.</p>
		/// </remarks>
		protected internal override void ConfigureToolTip()
		{
			ToolTip toolTip = this.ToolTip;
			ViewStyle viewStyle = this.ViewStyleResolved;
			toolTip.InitialDelay = 750;
			toolTip.AutoPopDelay = 0;
			if ( viewStyle == ViewStyle.Office2007 )
			{
				toolTip.DisplayStyle = ToolTipDisplayStyle.Office2007;
				toolTip.InitialDelay = 250;
			}
			else
			{
				toolTip.DisplayStyle = ToolTipDisplayStyle.Standard;
				toolTip.BackColor = System.Drawing.SystemColors.Info;
				toolTip.ForeColor = System.Drawing.SystemColors.InfoText;
				toolTip.BorderStyle = ToolTipBorderStyle.Sunken;
				toolTip.InitialDelay = 750;
			}
		}
		#endregion //ConfigureToolTip

		#region ToolTipComponent
		/// <summary>
		/// Returns the <see cref="ToolTip"/> object that is displayed when the user mouses over appointment.
		/// </summary>
		protected internal override ToolTip ToolTipComponent
		{
			get { return this.ToolTip; }
		}
		#endregion //ToolTipComponent

		#region ResolveGeneralAppearance
		/// <summary>
		/// Called to resolve the control's general appearance
		/// </summary>
		protected internal override void ResolveGeneralAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
			this.ResolveControlAppearanceHelper(ref appData, ref requestedProps, this.ScheduleControlRole as UltraDayViewRole);
		}
		#endregion ResolveGeneralAppearance

		#region ShowClickToAddIndicator

		/// <summary>
		/// Gets/sets if the user can add appointments to the calendar by clicking on empty space.
		/// </summary>
		[LocalizedDescription("UltraMonthViewSingleBase_P_ShowClickToAddIndicator")]
		[LocalizedCategory("LC_Behavior")]
		public DefaultableBoolean ShowClickToAddIndicator
		{
			get
			{
				return this.showClickToAddIndicator; 
			}

			set
			{
				if ( value != this.showClickToAddIndicator )
				{
					this.showClickToAddIndicator = value; 

					base.NotifyPropChange( PropertyIds.ShowClickToAddIndicator );
				}
			}
		}

		#region ShouldSerializeShowClickToAddIndicator

		/// <summary>
		/// Returns true if the property is not set to its default value.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeShowClickToAddIndicator()
		{
			return this.ShowClickToAddIndicator != DefaultableBoolean.Default;
		}

		#endregion // ShouldSerializeShowClickToAddIndicator

		#region ResetShowClickToAddIndicator

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowClickToAddIndicator()
		{
			this.ShowClickToAddIndicator = DefaultableBoolean.Default;
		}

		#endregion // ResetShowClickToAddIndicator

		#region ShowClickToAddIndicatorResolved

		/// <summary>
		/// Returns the resolved value of the property taking into account the Style property.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public bool ShowClickToAddIndicatorResolved
		{
			get
			{
				switch ( this.ShowClickToAddIndicator )
				{
					case DefaultableBoolean.True:
						return true;

					default:
					case DefaultableBoolean.False:
						return false;

					case DefaultableBoolean.Default:
					{
						if ( this.ViewStyleResolved == ViewStyle.Office2007 )
							return true;
						else
							return false;
					}
				}
			}
		}

		#endregion // ShowClickToAddIndicatorResolved

		#endregion // ShowClickToAddIndicator

		#region OnClickToAddAppointmentUIElementClick
		/// <summary>
		/// Called when an clicktoadd appointment element is clicked.
		/// </summary>
		/// <param name="element">Clicked element</param>
		protected internal override void OnClickToAddAppointmentUIElementClick(ClickToAddAppointmentUIElement element)
		{
			var owner = element.GetContext(typeof(Owner)) as Owner;
			var dateContext = element.GetContext(typeof(System.DateTime));
			var date = System.DateTime.Today;
			if (dateContext is System.DateTime)
				date = (DateTime)dateContext;
			else
				return;
			if (owner != this.ActiveOwner)
			{
				this.ActiveOwner = owner;
				if (owner != this.ActiveOwner)
					return;
			}

			TimeSlotUIElement timeSlot = element.GetAncestor(typeof(TimeSlotUIElement)) as TimeSlotUIElement;

			if (timeSlot != null)
			{
				System.DateTime start = timeSlot.StartDateTime;
				System.DateTime end = start.AddMinutes((int)this.TimeSlotInterval);

				Appointment appointment = new Appointment(start, end);
				appointment.Subject = string.Empty;
				appointment.AllDayEvent = false;
				appointment.Owner = owner;
				var cinfo = this.CalendarInfo;

				this.clickToAddAppointment = cinfo.Appointments.Add(appointment);
			}
			else
			{
				base.OnClickToAddAppointmentUIElementClick(element);
			}

			if (this.clickToAddAppointment != null)
				this.InPlaceApptEditManager.StartEdit(this.clickToAddAppointment, date, false, true, true);

			UltraDayView.RemoveClickToAddAppointmentUIElement( UltraDayView.clickToAddAppointmentElementParent, true );
		}
		#endregion //OnClickToAddAppointmentUIElementClick

		#region SelectionInProgress
		#region IsDraggingOrResizingActivity
protected internal override bool IsDraggingOrResizingActivity
{
	get
	{
		if(this.appointmentDragData != null)
			return true;

		if(this.AppointmentResizeData != null && this.AppointmentResizeData.Resizing)
			return true;

		return false;
	}
}
		#endregion // IsDraggingOrResizingActivity
		#endregion // SelectionInProgress

        #region OnOffice2007MoreItemsIndicatorClick

        /// <summary>
        /// Called when the 'more items' indicator element is clicked.
        /// </summary>
        /// <param name="element">The UIElement representing the indicator.</param>
        protected internal override void OnOffice2007MoreItemsIndicatorClick(Office2007MoreItemsIndicatorUIElement element)
        {
            if (null == element)
                return;

            var calInfo = this.CalendarInfo;

            var date = element.Date;
            var up = element.Up;
            var owner = element.Owner;
            var start = date.Date;
            var end = date.Date;

            calInfo.GetLogicalTimeSlotExtent(date, out start, out end);
            var appts = calInfo.GetAppointmentsInRange(start, end, owner);
            var count = appts.Count;

            if (0 == count)
                return;

            TimeSlot firstVisibleTimeSlot = null;

            if (up)
            {
                for (var i = 0; i < count; i++)
                {
                    var appt = appts[i];
                    if (appt.VisibleResolved == false || appt.AllDayEvent == true)
                        continue;

                    if (appt.StartDateTime.Date < date)
                    {
                        firstVisibleTimeSlot = this.TimeSlots[0];
                        break;
                    }
                    else
                    {
                        firstVisibleTimeSlot = this.GetTimeSlotFromTime(appt.StartDateTime);
                        break;
                    }
                }
            }
            else
            {
                for (var i = count - 1; i >= 0; i--)
                {
                    var appt = appts[i];
                    if (appt.VisibleResolved == false || appt.AllDayEvent == true)
                        continue;

                    if (appt.EndDateTime.Date > date)
                    {
                        firstVisibleTimeSlot = this.TimeSlots[this.TimeSlots.Count - 1];
                        break;
                    }
                    else
                    {
                        firstVisibleTimeSlot = this.GetTimeSlotFromTime(appt.EndDateTime);
                        break;
                    }
                }
            }

            if (null != firstVisibleTimeSlot)
            {
                if (up)
                    this.FirstVisibleTimeSlot = firstVisibleTimeSlot;
                else
                {
                    int visibleTimeSlots = this.TotalVisibleTimeSlots;
                    int newIndex = Math.Max(0, firstVisibleTimeSlot.Index - visibleTimeSlots);

                    if (firstVisibleTimeSlot.Index == this.TimeSlots.Count - 1)
                        newIndex = Math.Min(firstVisibleTimeSlot.Index, newIndex + 1);

                    this.FirstVisibleTimeSlot = this.TimeSlots[newIndex];
                }
            }
        }

        #endregion //OnOffice2007MoreItemsIndicatorClick	
    
		#region IsAppointmentGroupingInEffect

		internal bool IsAppointmentGroupingInEffect
		{
			get { return this.GroupingStyle != DayViewGroupingStyle.None; }
		}

		#endregion //IsAppointmentGroupingInEffect

		#region CreateAccessibilityInstance
		protected override System.Windows.Forms.AccessibleObject CreateAccessibilityInstance()
		{
			return new UltraDayView.DayViewAccessibleObject( this );
		}
		#endregion CreateAccessibilityInstance

        #region GetFocusableItem
        internal object GetFocusableItem( DayViewFocusableItem focusableItem )
        {
            switch ( focusableItem )
            {
                case DayViewFocusableItem.SelectableTimeSlot:
                    return this.timeSlotPivot;

                case DayViewFocusableItem.Appointment:
                    return this.appointmentPivot;

                case DayViewFocusableItem.Holiday:
                    return this.holidayPivot;

                case DayViewFocusableItem.VisibleDay:
                    return this.visibleDayPivot;

            }

            return null;
        }
        #endregion GetFocusableItem

		#region IValidatorClient.IsValidatorSupported

		bool IValidatorClient.IsValidatorSupported
		{
			get { return true; }
		}

		#endregion // IValidatorClient.IsValidatorSupported

		#region GetIEmbeddableEditorOwnerImplementation

		internal override IEmbeddableEditorOwner GetIEmbeddableEditorOwnerImplementation()
		{
			return (IEmbeddableEditorOwner)this;
		}

		#endregion // GetIEmbeddableEditorOwnerImplementation
	}
	#endregion UltraDayView Class
}
