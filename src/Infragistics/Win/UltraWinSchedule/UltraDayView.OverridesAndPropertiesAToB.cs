#region Using directives

using System;
using System.Text;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using SR = Infragistics.Shared.SR;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinMaskedEdit;
//using Infragistics.Win.UltraWinScheduleInternal;

using Debug = System.Diagnostics.Debug;
using PropChangeEventHandler = Infragistics.Shared.SubObjectPropChangeEventHandler;

#endregion


namespace Infragistics.Win.UltraWinSchedule
	{
	public partial class UltraDayView : ControlWithActivityBase, Infragistics.Shared.IUltraLicensedComponent, 
		ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
	{
		#region Protected Methods

		#region FireEvent
		/// <summary>
		/// Events are raised only when the event manager allows this id and the id is a defined
		/// member of DayViewEventIds. Otherwise the call does nothing.
		/// </summary>
		internal void FireEvent(DayViewEventIds id, System.EventArgs e)
		{
			if (!this.EventManager.CanFireEvent(id))
				return;

			if (!System.Enum.IsDefined(typeof(DayViewEventIds), id))
				return;

			// The in-progress count is decremented in finally, so it stays balanced even when a
			// handler throws.
			this.EventManager.IncrementInProgress(id);

			try
			{
				switch (id)
				{
					case DayViewEventIds.BeforeAppointmentEdited:
						// Each "as" cast yields null when the args object is of another type. The
						// handler then receives null instead of this method throwing.
						this.OnBeforeAppointmentEdited(e as CancelableAppointmentEventArgs);
						break;

					case DayViewEventIds.AfterAppointmentEdited:
						this.OnAfterAppointmentEdited(e as AppointmentEventArgs);
						break;

					case DayViewEventIds.BeforeAppointmentsMoved:
						this.OnBeforeAppointmentsMoved(e as CancelableAppointmentsEventArgs);
						break;

					case DayViewEventIds.AfterAppointmentsMoved:
						this.OnAfterAppointmentsMoved(e as AfterAppointmentsMovedEventArgs);
						break;

					case DayViewEventIds.BeforeAppointmentResized:
						this.OnBeforeAppointmentResized(e as BeforeAppointmentResizedEventArgs);
						break;

					case DayViewEventIds.AfterAppointmentResized:
						this.OnAfterAppointmentResized(e as AppointmentEventArgs);
						break;

					case DayViewEventIds.BeforeTimeSlotSelectionChanged:
						this.OnBeforeTimeSlotSelectionChanged(e as BeforeTimeSlotSelectionChangedEventArgs);
						break;

					case DayViewEventIds.AfterTimeSlotSelectionChanged:
						this.OnAfterTimeSlotSelectionChanged(e);
						break;

					case DayViewEventIds.BeforeAppointmentToolTipDisplayed:
						this.OnBeforeAppointmentToolTipDisplayed(e as BeforeAppointmentToolTipDisplayedEventArgs);
						break;

					case DayViewEventIds.BeforeHolidayToolTipDisplayed:
						this.OnBeforeHolidayToolTipDisplayed(e as BeforeHolidayToolTipDisplayedEventArgs);
						break;

					case DayViewEventIds.BeforeAppointmentsDeleted:
						this.OnBeforeAppointmentsDeleted(e as BeforeAppointmentsDeletedEventArgs);
						break;

					case DayViewEventIds.AfterAppointmentsDeleted:
						this.OnAfterAppointmentsDeleted(e);
						break;

					case DayViewEventIds.BeforeScroll:
						this.OnBeforeScroll(e as BeforeDayViewScrollEventArgs);
						break;

					case DayViewEventIds.AfterScroll:
						this.OnAfterScroll(e as AfterDayViewScrollEventArgs);
						break;

					case DayViewEventIds.InitializeVisibleDay:
						this.OnInitializeVisibleDay(e as VisibleDayEventArgs);
						break;

					case DayViewEventIds.BeforeActiveOwnerChanged:
						this.OnBeforeActiveOwnerChanged(e as BeforeActiveOwnerChangedEventArgs);
						break;

					case DayViewEventIds.AfterActiveOwnerChanged:
						this.OnAfterActiveOwnerChanged(e as AfterActiveOwnerChangedEventArgs);
						break;

					case DayViewEventIds.AfterPerformAction:
						this.OnAfterPerformAction(e as AfterDayViewPerformActionEventArgs);
						break;

					case DayViewEventIds.BeforePerformAction:
						this.OnBeforePerformAction(e as BeforeDayViewPerformActionEventArgs);
						break;

					case DayViewEventIds.AppointmentsDragComplete:
						this.OnAppointmentsDragComplete(e as AppointmentsDragCompleteEventArgs);
						break;
				}
			}
			finally
			{
				this.EventManager.DecrementInProgress(id);
			}
		}
		#endregion //FireEvent

		#region Dispose

		/// <summary>
		/// Releases the unmanaged resources used by the Component and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Edit mode is ended before any of the objects below are released and nulled.
				if (this.EditorInfoProvider.IsInEditMode)
					this.EditorInfoProvider.ExitEditMode(true, true);

				if (this.license != null)
				{
					this.license.Dispose();
					this.license = null;
				}

				if (this.timeSlotScrollBar != null)
				{
					// The handlers are detached before disposing, so the scroll bars cannot call
					// back into this control while it is being torn down.
					this.timeSlotScrollBar.Scroll -= new ScrollEventHandler(this.ScrollHandler);
					this.timeSlotScrollBar.ValueChanged -= new EventHandler(this.ScrollValueChangedHandler);
					this.timeSlotScrollBar.Dispose();
					this.timeSlotScrollBar = null;
				}

				if ( this.columnGroupScrollBar != null )
				{
					this.columnGroupScrollBar.Scroll -= new System.Windows.Forms.ScrollEventHandler( this.OnColumnGroupScroll );
					this.columnGroupScrollBar.ValueChanged -= new System.EventHandler( this.OnColumnGroupScrollValueChanged );
					this.columnGroupScrollBar.Dispose();
					this.columnGroupScrollBar = null;
				}

				if (this.reminderImage != null)
				{
					this.reminderImage.Dispose();
					this.reminderImage = null;
				}

				if (this.moreItemsDownImage != null)
				{
					this.moreItemsDownImage.Dispose();
					this.moreItemsDownImage = null;
				}

				if (this.moreItemsUpImage != null)
				{
					this.moreItemsUpImage.Dispose();
					this.moreItemsUpImage = null;
				}

				if (this.toolTip != null)
				{
					this.toolTip.Dispose();
					this.toolTip = null;
				}

				if (this.inPlaceApptEditManager != null)
				{
					this.inPlaceApptEditManager.OnDispose();
					this.inPlaceApptEditManager = null;
				}

				if (this.appearanceHolder != null)
				{
					// The handler is detached before Reset, so change notifications raised by the
					// reset no longer reach this control.
					this.appearanceHolder.SubObjectPropChanged -= new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					this.appearanceHolder.Reset();
					this.appearanceHolder = null;
				}

				if (this.allDayEventAreaAppearanceHolder != null)
				{
					this.allDayEventAreaAppearanceHolder.SubObjectPropChanged -= new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					this.allDayEventAreaAppearanceHolder.Reset();
					this.allDayEventAreaAppearanceHolder = null;
				}

				if (this.editAppearanceHolder != null)
				{
					this.editAppearanceHolder.SubObjectPropChanged -= new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					this.editAppearanceHolder.Reset();
					this.editAppearanceHolder = null;
				}

				if (this.nonWorkingHourTimeSlotAppearanceHolder != null)
				{
					this.nonWorkingHourTimeSlotAppearanceHolder.SubObjectPropChanged -= new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					this.nonWorkingHourTimeSlotAppearanceHolder.Reset();
					this.nonWorkingHourTimeSlotAppearanceHolder = null;
				}

				if (this.selectedTimeSlotAppearanceHolder != null)
				{
					this.selectedTimeSlotAppearanceHolder.SubObjectPropChanged -= new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					this.selectedTimeSlotAppearanceHolder.Reset();
					this.selectedTimeSlotAppearanceHolder = null;
				}

				if (this.selectedVisibleDayAppearanceHolder != null)
				{
					this.selectedVisibleDayAppearanceHolder.SubObjectPropChanged -= new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					this.selectedVisibleDayAppearanceHolder.Reset();
					this.selectedVisibleDayAppearanceHolder = null;
				}

				if (this.workingHourTimeSlotAppearanceHolder != null)
				{
					this.workingHourTimeSlotAppearanceHolder.SubObjectPropChanged -= new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					this.workingHourTimeSlotAppearanceHolder.Reset();
					this.workingHourTimeSlotAppearanceHolder = null;
				}

				if (this.timeSlotDescriptorAppearanceHolder != null)
				{
					this.timeSlotDescriptorAppearanceHolder.SubObjectPropChanged -= new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					this.timeSlotDescriptorAppearanceHolder.Reset();
					this.timeSlotDescriptorAppearanceHolder = null;
				}

				if ( this.currentTimeIndicatorTimer != null )
				{
                    currentTimeIndicatorTimer.Tick -= this.OnCurrentTimeIndicatorTimerTick;
					this.currentTimeIndicatorTimer.Dispose();
					this.currentTimeIndicatorTimer = null;
				}
			}

			// The base class is disposed for both values of disposing.
			base.Dispose(disposing);
		}
		#endregion //Dispose

		#region ControlUIElement

        /// <summary>
        /// Returns the control ui element (for ultradayview this is an UltraControlUIElement
        /// derived UIElement that is parented enough levels down to be known as the UltradayviewUIElement
        /// </summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				// The element is created on first use and reused afterwards.
				if (this.mainElement == null)
					this.mainElement = new DayView.UltraDayViewUIElement(this);

				return this.mainElement;
			}
		}
		#endregion //ControlUIElement

		#region DefaultSize
		/// <summary>
		/// Returns the default size for the UltraDayView control
		/// </summary>
		protected override System.Drawing.Size DefaultSize
		{
			get
			{
				// The default size is 224 by 168 pixels.
				return new System.Drawing.Size(224, 168);
			}
		}
		#endregion //DefaultSize

		#region GetKeyActionMappings
		internal override KeyActionMappingsBase GetKeyActionMappings()
		{
			return this.KeyActionMappings;
		}
		#endregion //GetKeyActionMappings

		#region GetCurrentState
		internal override long GetCurrentState()
		{
			return (int)this.CurrentState;
		}
		#endregion //GetCurrentState

		#region OnFontChanged
		/// <summary>
		/// Called after the font of the control is changed so we can force a re-evaluation of
		/// the height of the time slots and column headers.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnFontChanged(System.EventArgs e)
		{
			base.OnFontChanged (e);
			this.DirtyCachedHeights();
		}
		#endregion //OnFontChanged

		#region OnPropertyChanged

		/// <summary>
		/// Called when a Shared property has been changed.
		/// </summary>
		/// <param name="e">PropertyChangedEventArgs object.</param>
		protected override void OnPropertyChanged( PropertyChangedEventArgs e )
		{
			base.OnPropertyChanged (e);
			// A Font change returns at once after dirtying the heights. Only PropertyIds values
			// reach the switch.
			if (e.ChangeInfo.PropId is UltraControlPropIds && (UltraControlPropIds)e.ChangeInfo.PropId == UltraControlPropIds.Font)
			{
				this.DirtyCachedHeights();
				return;
			}
			
			if (!(e.ChangeInfo.PropId is PropertyIds))
				return;

			switch ((PropertyIds)e.ChangeInfo.PropId)
			{
				// Grouping style and the owner header change how much height the column headers
				// need.
				case PropertyIds.GroupingStyle:
				case PropertyIds.ShowOwnerHeader:
				{
					this.DirtyCachedHeights();
					break;
				}
			}
		}
		#endregion //OnPropertyChanged

		#region OnResize
		/// <summary>
		/// Raises the OnResize event
		/// </summary>
		/// <param name="eventArgs">An instance of EventArgs passed by the .NET framework.</param>
		protected override void OnResize(System.EventArgs eventArgs)
		{
			base.OnResize (eventArgs);

			// After a resize the scroll bar ranges, the slot height and the descriptor area height
			// are all derived again.
			this.ResetTimeSlotScrollbarMetrics( );
			this.ResetColumnGroupScrollbarMetrics( );

			this.timeSlotHeightDirty = true;
			this.TimeSlotDescriptorAreaMetrics.HeightDirty = true;
		}
		#endregion //OnResize

		#region OnKeyDown

		/// <summary>
		/// Called when a key has been pressed.
		/// </summary>
		/// <param name="e">A KeyEventArgs that contains the event data.</param>
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			// delegate the event to the base class first
			// this gives the app a chance to cancel the event
			//
			base.OnKeyDown(e);

			// if handled was set to true then stop processing
			//
			if (e.Handled)
				return;

			// if we're editing and this editor doesn't call us internally then handle the key down using the embeddable editor owner
			EmbeddableEditorBase editMode = this.EditorInfoProvider.GetEditor(this.editModeActivity);
			// An editor that cannot take focus never receives keys itself, so the control forwards
			// them through the editor owner.
			if (editMode != null && editMode.IsInEditMode && !editMode.CanFocus)
			{
				this.EmbeddableEditorOwner.RaiseKeyDown(e);
				
				// exit if we handled the key down
				if (e.Handled)
					return;
			}

			// e.Control is true for any key pressed while Ctrl is held, including auto-repeat. The
			// drag logic is therefore told again on each repeat. Update paints at once, so the
			// drag feedback changes before the next key arrives.
			if (this.appointmentDragData != null && e.Control)
			{
				this.ProcessAppointmentDragControlKey(true, true);
				this.ControlUIElement.DirtyChildElements(true);
				this.Update();

				e.Handled = true;
			}

			// KeyData must be exactly Escape. Escape pressed with a modifier does not cancel the
			// resize.
			if (this.AppointmentResizeData.Resizing &&
				e.KeyData == System.Windows.Forms.Keys.Escape)
				
			{
				this.CancelAppointmentResize();
			}
		}

		/// <summary>
		/// Called when a key has been pressed.
		/// </summary>
		/// <param name="e">A KeyPressEventArgs that contains the event data.</param>
		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			// delegate the event to the base class first
			// this gives the app a chance to cancel the event
			//
			base.OnKeyPress(e);

			// if handled was set to true then stop processing
			//
			if (e.Handled)
				return;

			// if we're editing and this editor doesn't call us internally then handle the key press using the embeddable editor owner
			EmbeddableEditorBase editMode = this.EditorInfoProvider.GetEditor(this.editModeActivity);
			if (editMode != null && editMode.IsInEditMode && !editMode.CanFocus)
			{
				this.EmbeddableEditorOwner.RaiseKeyPress(e);
				
				if (e.Handled)
					return;
			}
		}
		


		/// <summary>
		/// Called when a key has been released.
		/// </summary>
		/// <param name="e">A KeyEventArgs that contains the event data.</param>
		protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
		{
			// delegate the event to the base class first
			// this gives the app a chance to cancel the event
			//
			base.OnKeyUp(e);

			// if handled was set to true then stop processing
			//
			if (e.Handled)
				return;

			// if we're editing and this editor doesn't call us internally then handle the key up using the embeddable editor owner
			EmbeddableEditorBase editMode = this.EditorInfoProvider.GetEditor(this.editModeActivity);
			if (editMode != null && editMode.IsInEditMode && !editMode.CanFocus)
			{
				this.EmbeddableEditorOwner.RaiseKeyUp(e);

				if (e.Handled)
					return;
			}

			// Here the Ctrl key itself must be released, so releasing another key while Ctrl stays
			// down leaves the drag state alone. The cursor is restored to the drag cursor
			// afterwards.
			if (this.appointmentDragData != null && e.KeyCode == System.Windows.Forms.Keys.ControlKey)
			{
				this.ProcessAppointmentDragControlKey(false, true);
				this.ControlUIElement.DirtyChildElements(true);
				this.Update();

				System.Windows.Forms.Cursor.Current = this.DragCursor;
			}
		}
		#endregion //OnKeyDown

		#region OnDoubleClick
		/// <summary>
		/// Processes the double click event. 
		/// </summary>
		/// <param name="e">The event arguments generated by the double click event.</param>
		protected override void OnDoubleClick(System.EventArgs e)
		{
			// The position is read from the current mouse position, because the double-click args
			// carry no coordinates.
			Point p = this.PointToClient(System.Windows.Forms.Control.MousePosition);

			Appointment apt = this.GetAppointmentFromPoint(p);

			// if the appointment is the same as the one under the double
			// click mouse down, don't allow the double click (to avoid
			// starting in place editing on the double click).
			//                
			if ((null == apt || apt != this.clickToAddAppointment))
				this.DoubleClickReceived = true;

			base.OnDoubleClick(e);
		}
		#endregion //OnDoubleClick

		#region OnMouseDown
		/// <summary>
		/// Called when a mouse button has been depressed. Used to change the active owner when the control groups by owner.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			// This is reset on every press. OnDoubleClick sets it again only when the double click
			// should count.
			this.DoubleClickReceived = false;

			// Before processing this click, if the editor was in edit mode and the click
			// does not hit the editor, exit the edit mode. Otherwise the value in the editor
			// would not get saved. We need to do this because we had to make the embedded
			// editor detect activation a bit slower instead of as soon as the mouse down 
			// happens.
			//
			if ( null != this.editModeActivity && null != this.ControlUIElement )
			{
				UIElement element = this.ControlUIElement.ElementFromPoint( new Point( e.X, e.Y ) );

				bool exitEditMode = true;
						
				// The walk goes up the parent chain, so a click on any nested part of the embedded
				// editor still counts as a click on the editor.
				while ( null != element )
				{
					// Make an exception for all embedded editor elements.
					//
					if ( element is EmbeddableUIElementBase )
					{
						exitEditMode = false;
						break;
					}

					element = element.Parent;
				}

				if ( exitEditMode )
				{
					// If exiting is refused, the method returns before base.OnMouseDown. The whole
					// mouse down is swallowed, and the owner switch below is skipped too.
					this.EditorInfoProvider.ExitEditMode( false, true );

					// If exiting didn't end the edit mode, then we don't do anything else.
					//
					if ( this.EditorInfoProvider.IsInEditMode )
						return;
				}
			}
			// Switching the active owner only happens when grouping is on, the click lands on an
			// element with an Owner context, that owner differs from the current one, and the
			// element reports a SelectableItem. A click on owner areas with no selectable item
			// never changes the owner.
			if (this.ControlUIElement != null && (int)this.GroupingStyle != (int)DayViewGroupingStyle.None)
			{
				Point theCursor = new Point(e.X, e.Y);
				
				UIElement element = this.ControlUIElement.ElementFromPoint(theCursor);
				if (null != element)
				{
					Owner owner = element.GetContext(typeof(Owner)) as Owner;

					Infragistics.Shared.ISelectableItem currentItem = element.SelectableItem;

					// don't do anything if the user didn't click on an Owner object.
					// Also, don't do anything if the owner is the same as the active owner.
					//
					if ( null != owner && owner != this.ActiveOwner 
						// Check to see if SelectableItem is returned by the element.
						//
						&& null != currentItem
						)
					{
						// With Ctrl or Shift held, clicking another owner keeps the current owner
						// if the user is extending an existing selection of the same kind.
						// Appointments and holidays keep it only when some are already selected.
						// Time slots and visible days keep it only when Shift is down, so Ctrl
						// alone still switches. Any other item always switches.
						bool clearSelection = true;
						
						// if its a selectable item and either the shift or control key is down, don't
						// clear selection if the current list is empty and user is trying to select
						// something from the same class. Also, for timeslots ignore control key, only
						// consider shift key because users may do ctrl in an effort to double click.
						//
						if ( null != currentItem )
						{
							if ( (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control || 
								(System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift )
							{
								if ( currentItem is Appointment )
								{
									clearSelection = this.CalendarInfo.SelectedAppointments.Count == 0;
								}
								else if ( currentItem is Holiday )
								{
									clearSelection = this.CalendarInfo.SelectedHolidays.Count == 0;
								}
								else if ( currentItem is SelectableTimeSlot && 
									(System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift )
								{
									clearSelection = false;
								}
								else if ( currentItem is VisibleDay && 
									(System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift )
								{
									clearSelection = false;
								}
							}
						}

						// When the selection is kept, the active owner is left unchanged. The
						// owner change and the selection clear happen together or not at all.
						if ( clearSelection )
						{
							// This clears one part of the selection. Setting ActiveOwner then runs
							// SetActiveOwner with True, which clears the remaining parts unless a
							// BeforeActiveOwnerChanged handler turns ClearSelectedActivities off.
							this.ClearSelections( false, true, true, false, false );

							this.ActiveOwner = owner;
						}
					}					
				}
			}

			
			base.OnMouseDown (e);			
		}
		#endregion //OnMouseDown

		#region OnMouseWheel
		/// <summary>
		/// Processes the mouse wheel.
		/// </summary>
		/// <param name="e">The event arguments for the mouse wheel event.</param>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);

			// If the handled property is true, don't do anything.
			// 
			System.Windows.Forms.HandledMouseEventArgs handledMouseEventArgs = e as System.Windows.Forms.HandledMouseEventArgs;
			if ( null != handledMouseEventArgs )
			{
				if ( handledMouseEventArgs.Handled )
					return;

				// Handled is set before the edit-mode check. A wheel turn over the control is
				// therefore consumed even in edit mode, and it is not passed on to parent
				// containers.
				handledMouseEventArgs.Handled = true;
			}

			// In edit mode we won't process the mouse wheel.
			//
			if ( this.IsInEditMode )
				return;

			// Use SystemInformation.MouseWheelScrollLines.
			// 
			this.ScrollBy(	e.Delta / 120 *
				SystemInformation.MouseWheelScrollLines * -1 );

			// This keeps the scroll bar thumb in step with the slots after scrolling by code.
			ConfigureTimeSlotScrollBar( );

			// The click-to-add element is removed so it does not stay over a slot that has just
			// scrolled away.
			if ( null != UltraScheduleControlBase.clickToAddAppointmentElementParent )
				UltraScheduleControlBase.RemoveClickToAddAppointmentUIElement( UltraScheduleControlBase.clickToAddAppointmentElementParent, true );
		}
		#endregion //OnMouseWheel

		#region OnSubObjectPropChanged
		/// <summary>
		/// Called when a sub object has fired a PropChange notification.
		/// </summary>
		/// <param name="propChangeInfo"></param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			// Until the control is created, changes are neither acted on nor passed on to the base
			// class.
			if (!this.Created)
				return;

			if (this.HasAppearance && propChangeInfo.Source == this.appearanceHolder.RootAppearance)
			{
				// A font change in the main appearance can change slot and header heights. Other
				// appearance changes only need a repaint.
				if ( null != propChangeInfo.FindPropId( AppearancePropIds.FontData ) )
					this.DirtyCachedHeights();

				this.ControlUIElement.Invalidate(true);
			}

			if (this.HasTimeSlotDescriptorAppearance && propChangeInfo.Source == this.timeSlotDescriptorAppearanceHolder.RootAppearance)
			{
				// Only the font name and size change the descriptor text size; other font
				// attributes are ignored here.
				if ( null != propChangeInfo.FindPropId( FontDataPropIds.Name ) 
					|| null != propChangeInfo.FindPropId( FontDataPropIds.SizeInPoints ) )
				{
					// Don't need to dirty heights, just the widths.
					this.TimeSlotDescriptorAreaMetrics.WidthDirty = true;
					this.timeSlotHeightDirty = true;
				}

				this.ControlUIElement.DirtyChildElements();
			}
			
			if (this.HasAllDayEventAreaAppearance && propChangeInfo.Source == this.allDayEventAreaAppearanceHolder.RootAppearance)
			{
				// Only name and size changes here cause the all-day events to be laid out again.
				if ( null != propChangeInfo.FindPropId( FontDataPropIds.Name ) 
					|| null != propChangeInfo.FindPropId( FontDataPropIds.SizeInPoints ) )
				{
					this.AllDayEventManager.Dirty = true;
					
					this.ControlUIElement.DirtyChildElements();
				}
			}

			// Don't relay property changes made for certain properties. The problem is that when we
			// re-assigned the VisibleDays collection, we were relaying all the properties for the 
			// visible days in the collection, which were default vaules. Because the client was
			// interpreting the property change notifications as the VisibleDays collection being
			// explicitly set, the client's serializer was trying to serialize it.
			//
			// ------------------------------------------------------------------------------------
			bool dontPropagate = null != propChangeInfo && this.DesignMode
				&& propChangeInfo.PropId is PropertyIds
				&& (PropertyIds)propChangeInfo.PropId == PropertyIds.VisibleDays;

			if ( ! dontPropagate )
				base.OnSubObjectPropChanged( propChangeInfo );
			// ------------------------------------------------------------------------------------

			PropertyIds propId;
			// The first matching source wins, so the all-day area appearance is checked before the
			// main appearance. A change from an unrecognised source is not renamed or re-raised
			// here.
			if (this.HasAllDayEventAreaAppearance && propChangeInfo.Source == this.allDayEventAreaAppearanceHolder.RootAppearance)
			{
				propId = PropertyIds.AllDayEventAreaAppearance;
				this.ControlUIElement.Invalidate();
			}
			else if (this.HasAppearance && propChangeInfo.Source == this.appearanceHolder.RootAppearance)
			{
				propId = PropertyIds.Appearance;
			}
			else if (this.HasEditAppearance && propChangeInfo.Source == this.editAppearanceHolder.RootAppearance)
			{
				propId = PropertyIds.EditAppearance;
			}
			else if (this.HasNonWorkingHourTimeSlotAppearance && propChangeInfo.Source == this.nonWorkingHourTimeSlotAppearanceHolder.RootAppearance)
			{
				propId = PropertyIds.NonWorkingHourTimeSlotAppearance;
				this.ControlUIElement.Invalidate();
			}
			else if (this.HasSelectedVisibleDayAppearance && propChangeInfo.Source == this.selectedVisibleDayAppearanceHolder.RootAppearance)
			{
				propId = PropertyIds.SelectedVisibleDayAppearance;
				this.ControlUIElement.Invalidate();
			}
			else if (this.HasSelectedTimeSlotAppearance && propChangeInfo.Source == this.selectedTimeSlotAppearanceHolder.RootAppearance)
			{
				propId = PropertyIds.SelectedTimeSlotAppearance;

				this.ControlUIElement.Invalidate();
			}
			else if (propChangeInfo.Source == this.TimeSlots)
			{
				propId = PropertyIds.TimeSlots;
			}
			else if (propChangeInfo.Source == this.VisibleDays)
			{
				propId = PropertyIds.VisibleDays;
			}
			else if (this.HasWorkingHourTimeSlotAppearance && propChangeInfo.Source == this.workingHourTimeSlotAppearanceHolder.RootAppearance)
			{
				propId = PropertyIds.WorkingHourTimeSlotAppearance;
				this.ControlUIElement.Invalidate();
			}
			else
				return;

			if ( ! dontPropagate )
				base.NotifyPropChange( propId, propChangeInfo );
		}
		#endregion //OnSubObjectPropChanged

		#region OnBeforeDisplayAppointmentDialog

		// Hide the tooltip.
		//
		/// <summary>
		/// Called before UltraDayView control is about to display the appointment dialog due to
		/// auto dialogs being enabled or when you call the EditAppointment or OpenAppointment methods.
		/// Allows you to cancel the displaying of the appointment dialog.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnBeforeDisplayAppointmentDialog( DisplayAppointmentDialogEventArgs e )
		{
			if ( ! e.Cancel )
			{
				// This runs only when the dialog is not cancelled.
				this.ToolTip.InitialDelay = 0;
				this.ToolTip.Hide( );
			}
		}
		#endregion // OnBeforeDisplayAppointmentDialog

		#endregion //Protected Methods

		#region Public Properties

		#region ActiveOwner
		/// <summary>
		/// The current selected Owner object.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Owner ActiveOwner
		{
			get
			{							
				return this.activeOwner;
			}
			set
			{
				// Public assignment always goes through the cancelable Before/After event pair,
				// and it asks for selected activities to be cleared.
				this.SetActiveOwner(value, DefaultableBoolean.True);
			}
		}
		#endregion //ActiveOwner
		
		#region SetActiveOwner
		/// <summary>
		/// The value is handed to handlers as ClearSelectedActivities. Default and True both mean
		/// clear; only False keeps the selected activities. Handlers can change the flag or cancel.
		/// </summary>
		private void SetActiveOwner(Owner value, DefaultableBoolean clearSelectedActivities)
		{
			// Assigning the same owner raises no events and clears nothing.
			if ( this.activeOwner != value )
			{
				BeforeActiveOwnerChangedEventArgs e = new BeforeActiveOwnerChangedEventArgs(value);
				e.ClearSelectedActivities = clearSelectedActivities != DefaultableBoolean.False;

				this.FireEvent(DayViewEventIds.BeforeActiveOwnerChanged, e);

				// A cancelled change leaves the owner, the selection and the display untouched.
				if (e.Cancel)
					return;

				// The order is: assign, clear, repaint, then the After event, then the property
				// notification. The After event's handlers therefore already see the new owner and
				// the cleared selection.
				this.activeOwner = value;
				
				this.ClearSelections(false, false, false, e.ClearSelectedActivities, e.ClearSelectedActivities);

				// Invalidate the whole area if the style is Office2007 because when switching owners,
				// having the logic calculate which parts need invalidation is risky.
				// 
				if ( ViewStyle.Office2007 == this.ViewStyleResolved && null != this.UIElement )
					this.UIElement.DirtyChildElements( );
				else
					this.Invalidate( );

				this.FireEvent(DayViewEventIds.AfterActiveOwnerChanged, new AfterActiveOwnerChangedEventArgs(this.activeOwner));

				this.NotifyPropChange(PropertyIds.ActiveOwner);
			}
		}
		#endregion //SetActiveOwner

		#region AllDayEventAreaAppearance

		/// <summary>
		/// Retrieves or sets an <see cref="AppearanceBase"/> object reference that contains
		/// the formatting information for the UltraDayView main area's all day event area.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns the appearance object that controls the
		/// formatting of the UltraDayView main area's all day event area. By setting the 
		/// various properties on the object, you can control appearance attributes such as 
		/// colors, images, borders and text. If you don't assign a AppearanceBase object to
		/// this property, 
		/// you can access the default AppearanceBase object owned by the control by referencing
		///	the base AppearanceHolder object's Appearance property.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraDayView_P_AllDayEventAreaAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase AllDayEventAreaAppearance
		{
			get
			{
				// Reading the property creates and hooks up the holder, so even a read allocates.
				// The collection is reassigned on every read so the holder follows the current
				// Appearances collection.
				if (this.allDayEventAreaAppearanceHolder == null)
				{
					this.allDayEventAreaAppearanceHolder = new AppearanceHolder();
					this.allDayEventAreaAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				this.allDayEventAreaAppearanceHolder.Collection = this.Appearances;

				return this.allDayEventAreaAppearanceHolder.Appearance;
			}
			set
			{
				// The value is assigned when there is no holder, when the holder has no
				// appearance, or when the value differs. Assigning the same appearance again does
				// nothing.
				if (this.allDayEventAreaAppearanceHolder == null || 
					!this.allDayEventAreaAppearanceHolder.HasAppearance || 
					value != this.allDayEventAreaAppearanceHolder.Appearance)
				{
					if (this.allDayEventAreaAppearanceHolder == null)
					{
						this.allDayEventAreaAppearanceHolder = new AppearanceHolder();
						this.allDayEventAreaAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					}
					
					this.allDayEventAreaAppearanceHolder.Collection = this.Appearances;
					this.allDayEventAreaAppearanceHolder.Appearance = value;
					
					// The all-day event layout is marked dirty, because the new appearance can
					// change its metrics.
					this.AllDayEventManager.Dirty = true;
					this.Invalidate();

					this.NotifyPropChange(PropertyIds.AllDayEventAreaAppearance);
				}
			}
		}
		#endregion //AllDayEventAreaAppearance

		#region HasAllDayEventAreaAppearance

		/// <summary>
		/// Returns true if the AllDayEventAreaAppearance property has been set. When false
		/// the properties of the DefaultAppearance of the Appearances collection will
		/// be used to format this object.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property was designed primarily for use in a design-time
		/// environment where this control was serialized using the Microsoft Form Designer
		/// component integrated into Visual Studio. It allows you to determine whether the
		/// serializer should persist the value of the AllDayEventAreaAppearance property
		/// or leave it out allowing a set of defaults provided by the control to be in
		/// effect.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasAllDayEventAreaAppearance
		{
			get
			{
				// This is false while the holder has never been created, even if the control's
				// default appearance is in effect.
				return this.allDayEventAreaAppearanceHolder != null && this.allDayEventAreaAppearanceHolder.HasAppearance;
			}
		}
		#endregion //HasAllDayEventAreaAppearance

		#region ShouldSerializeAllDayEventAreaAppearance

		/// <summary>
		/// Returns true if object has an AppearanceObject and it indicates
		/// that it has some non default attributes.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeAllDayEventAreaAppearance()
		{
			// The property is persisted only when it is set and the holder itself reports
			// non-default attributes.
			return this.HasAllDayEventAreaAppearance && this.allDayEventAreaAppearanceHolder.ShouldSerialize();
		}
		#endregion //ShouldSerializeAllDayEventAreaAppearance

		#region ResetAllDayEventAreaAppearance

		/// <summary>
		/// Resets the AllDayEventAreaAppearance property to its default state.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAllDayEventAreaAppearance()
		{
			// Nothing happens when the appearance was never set.
			if (this.HasAllDayEventAreaAppearance)
			{
				this.allDayEventAreaAppearanceHolder.Reset();
				this.ControlUIElement.Invalidate();
			}
		}
		#endregion //ResetAllDayEventAreaAppearance

		#region AllowColumnResizing

		/// <summary>
		/// Determines what users can change a visible day column's size by interactively 
		/// by dragging its border between two columns. The value is a member of the 
		/// <see cref="DefaultableBoolean"/> enumeration. This property is ignored when
		/// <b>GroupingStyle</b> is set to <b>None</b>.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_AllowColumnResizing")]
		[LocalizedCategory("LC_Appearance")]
		public DefaultableBoolean AllowColumnResizing
		{
			get
			{
				return this.allowColumnResizing;
			}

			set
			{
				if ( value != this.allowColumnResizing )
				{
					// The value is validated only when it differs from the current one, so
					// assigning the current value never throws.
					if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
						throw new System.ArgumentOutOfRangeException();

					this.allowColumnResizing = value;

					this.ControlUIElement.DirtyChildElements();

					this.NotifyPropChange( PropertyIds.AllowColumnResizing );
				}
			}
		}

		/// <summary>
		/// Returns whether the AllowColumnResizing property is to be persisted.
		/// </summary>
		protected bool ShouldSerializeAllowColumnResizing()
		{
			// Only an explicit True or False is persisted.
			return ( DefaultableBoolean.Default != this.allowColumnResizing );
		}

		/// <summary>
		/// Resets the AllowColumnResizing property to its default state.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowColumnResizing()
		{
			this.AllowColumnResizing = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Returns whether column resizing is allowed or not.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AllowColumnResizingResolved
		{
			get
			{
				// Default resolves to whether columns are grouped. For example, with GroupingStyle
				// None it resolves to false; with any other style it resolves to true.
				switch ( this.allowColumnResizing )
				{
					case DefaultableBoolean.True:
						return true;
						
					case DefaultableBoolean.False:
						return false;

					default:
						return DayViewGroupingStyle.None != this.groupingStyle;
				}
			}
		}
		#endregion //AllowColumnResizing

		#region Appearance

		/// <summary>
		/// Retrieves or sets an <see cref="AppearanceBase"/> object reference that contains
		/// the formatting information for the UltraDayView control's main area.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns the appearance object that controls the
		/// formatting of the UltraDayView's main area. By setting the 
		/// various properties on the object, you can control appearance attributes such as 
		/// colors, images, borders and text. If you don't assign a AppearanceBase object to
		/// this property, 
		/// you can access the default AppearanceBase object owned by the control by referencing
		///	the base AppearanceHolder object's Appearance property.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraDayView_P_Appearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase Appearance
		{
			get
			{
				if (this.appearanceHolder == null)
				{
					this.appearanceHolder = new AppearanceHolder();
					this.appearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				this.appearanceHolder.Collection = this.Appearances;

				return this.appearanceHolder.Appearance;
			}
			set
			{
				if (this.appearanceHolder == null || 
					!this.appearanceHolder.HasAppearance || 
					value != this.appearanceHolder.Appearance)
				{
					if (this.appearanceHolder == null)
					{
						this.appearanceHolder = new AppearanceHolder();
						this.appearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					}
					
					this.appearanceHolder.Collection = this.Appearances;
					this.appearanceHolder.Appearance = value;
					
					// The cached heights are dirtied because the new appearance can carry a
					// different font.
					this.DirtyCachedHeights();

					this.NotifyPropChange(PropertyIds.Appearance);
				}
			}
		}
		#endregion //Appearance

		#region HasAppearance

		/// <summary>
		/// Returns true if the Appearance property has been set. When false
		/// the properties of the DefaultAppearance of the Appearances collection will
		/// be used to format this object.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property was designed primarily for use in a design-time
		/// environment where this control was serialized using the Microsoft Form Designer
		/// component integrated into Visual Studio. It allows you to determine whether the
		/// serializer should persist the value of the Appearance property
		/// or leave it out allowing a set of defaults provided by the control to be in
		/// effect.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasAppearance
		{
			get
			{
				return this.appearanceHolder != null && this.appearanceHolder.HasAppearance;
			}
		}
		#endregion //HasAppearance

		#region ShouldSerializeAppearance

		/// <summary>
		/// Returns true if object has an AppearanceObject and it indicates
		/// that it has some non default attributes.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeAppearance()
		{
			return this.HasAppearance && this.appearanceHolder.ShouldSerialize();
		}
		#endregion //ShouldSerializeAppearance

		#region ResetAppearance

		/// <summary>
		/// Resets the Appearance property to its default state.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAppearance()
		{
			if (this.HasAppearance)
			{
				this.appearanceHolder.Reset();
				this.ControlUIElement.Invalidate();
			}
		}
		#endregion //ResetAppearance

		#region AutoAppointmentCreate
		/// <summary>
		/// When true an appointment is automatically created when the user double-clicks on the schedule.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_AutoAppointmentCreate")]
		[LocalizedCategory("LC_Behavior")]
		public bool AutoAppointmentCreate
		{
			get
			{
				return this.autoAppointmentCreate;
			}
			set
			{
				if (value != this.autoAppointmentCreate)
				{
					this.autoAppointmentCreate = value;
					this.NotifyPropChange(PropertyIds.AutoAppointmentCreate);
				}
			}
		}
		#endregion //AutoAppointmentCreate

		#region ShouldSerializeAutoAppointmentCreate
		/// <summary>
		/// Returns true if the AutoAppointmentCreate Property is not set to the
		/// default value.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeAutoAppointmentCreate()
		{
			// The default is false, so the property is persisted only when it is true.
			return this.AutoAppointmentCreate;
		}
		#endregion //ShouldSerializeAutoAppointmentCreate

		#region ResetAutoAppointmentCreate
		/// <summary>
		/// Resets the AutoAppointmentCreate property to its default state.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAutoAppointmentCreate()
		{
			this.AutoAppointmentCreate = false;
		}
		#endregion //ResetAutoAppointmentCreate

		#region AutoAppointmentDialog
		/// <summary>
		/// When true an appointment dialog automatically appears when the user double-clicks on an appointment.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_AutoAppointmentDialog")]
		[LocalizedCategory("LC_Behavior")]
		public bool AutoAppointmentDialog
		{
			get
			{
				return this.autoAppointmentDialog;
			}
			set
			{
				if (value != this.autoAppointmentDialog)
				{
					this.autoAppointmentDialog = value;
					this.NotifyPropChange(PropertyIds.AutoAppointmentDialog);
				}
			}
		}
		#endregion //AutoAppointmentDialog

		#region ShouldSerializeAutoAppointmentDialog
		/// <summary>
		/// Returns true if the AutoAppointmentDialog Property is not set to the
		/// default value.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeAutoAppointmentDialog()
		{
			// The default is true, so the property is persisted only when it is false.
			return !this.AutoAppointmentDialog;
		}
		#endregion //ShouldSerializeAutoAppointmentDialog

		#region ResetAutoAppointmentDialog
		/// <summary>
		/// Resets the AutoAppointmentDialog property to its default state.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAutoAppointmentDialog()
		{
			// True is the default; it is matched by ShouldSerializeAutoAppointmentDialog.
			this.AutoAppointmentDialog = true;
		}
		#endregion //ResetAutoAppointmentDialog

		#region BackColor

		/// <summary>
		/// Returns or sets the background color of the control.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property no longer has any effect. Use the Appearance object's BackColor property instead.</p>
		/// </remarks>
		/// <seealso cref="Appearance"/>
		[Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public new Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}
		#endregion //BackColor

		#region BackgroundImage

		/// <summary>
		/// Returns or sets the background image of the control.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property no longer has any effect. Use the Appearance object's Image property instead.</p>
		/// </remarks>
		/// <seealso cref="Appearance"/>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override System.Drawing.Image BackgroundImage 
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}
		#endregion //BackgroundImage

		#region BorderStyle

		/// <summary>
		/// Returns or sets the border style of the control.
		/// </summary>
		/// <seealso cref="Appearance"/>
		[LocalizedDescription("LD_UltraDayView_P_BorderStyle")]
		[LocalizedCategory("LC_Appearance")]
		public UIElementBorderStyle BorderStyle
		{
			get
			{
				return this.borderStyle;
			}
			set
			{
				if (value != this.borderStyle)
				{
					// Undefined enum values are rejected before anything is stored.
					if (!System.Enum.IsDefined(typeof(UIElementBorderStyle), value))
						throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_73"), value, SR.GetString("LE_V2_Exception_139"));

					this.borderStyle = value;

					this.ControlUIElement.DirtyChildElements();

					this.NotifyPropChange(PropertyIds.BorderStyle);
				}
			}
		}
		#endregion //BorderStyle
		
		#region ShouldSerializeBorderStyle
		/// <summary>
		/// Indicates whether the property should be persisted.
		/// </summary>
		/// <returns></returns>
		/// <seealso cref="ResetBorderStyle"/>
		/// <seealso cref="BorderStyle"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeBorderStyle()
		{
			// Only a non-Default border style is persisted.
			if ( this.borderStyle != UIElementBorderStyle.Default)
				return true;

			return false;
		}
		#endregion ShouldSerializeBorderStyle
		
		#region ResetBorderStyle
		/// <summary>
		/// Reset the BorderStyle back to its default value
		/// </summary>
		/// <seealso cref="ShouldSerializeBorderStyle"/>
		/// <seealso cref="BorderStyle"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetBorderStyle()
		{
			this.BorderStyle = UIElementBorderStyle.Default;
		}
		#endregion ResetBorderStyle
		
		#region BorderStyleResolved
		internal UIElementBorderStyle BorderStyleResolved
		{
			get
			{
				// None is passed as the fallback style used to resolve Default.
				return this.GetResolvedControlBorderStyle(this.BorderStyle, UIElementBorderStyle.None);
			}
		}
		#endregion //BorderStyleResolved
		#endregion //Public Properties
	}
}
