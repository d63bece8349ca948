/*
 * Connects the timeline control to the framework's selection, initialization, UI-action,
 * editor-hosting and accessibility contracts, mostly by forwarding each call to the control's own
 * managers. Mouse selection and dragging reach the SelectionManager and AppointmentDragManager
 * through the ISelectionManager members, which first map a screen point to a time slot, date or
 * owner. Editor requests go to the EmbeddableEditorManager and AppearanceManager. The accessible
 * object lists intervals, then owners, then any visible scroll bars, in that fixed order.
 * _TabNavigationCache builds an ordered activity list on first use and keeps it until Reset, so
 * next/previous and range selection share one snapshot.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using System.Runtime.Serialization.Formatters.Soap;

using PaintEventArgs = System.Windows.Forms.PaintEventArgs;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinSpellChecker;
using Infragistics.Win.UltraWinScrollBar;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;
using UIAction = Infragistics.Win.UIActionNotification.UIAction;
using ColumnAutoSizedEventHandler = Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.ColumnAutoSizedHandler;
using ColumnAutoSizingCancelEventHandler = Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.ColumnAutoSizingHandler;
using ColumnResizeCancelEventHandler = Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.ColumnResizingHandler;
using ColumnResizedEventHandler = Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.ColumnResizedHandler;
using KeyActionPerformedEventHandler = Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.KeyActionPerformedHandler;
using KeyActionPerformingEventHandler = Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.KeyActionPerformingHandler;
using RowResizedEventHandler = Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.RowResizedHandler;
using RowResizeCancelEventHandler = Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.RowResizingHandler;
using ScrollEventHandler = Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.ScrollHandler;


namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraTimelineView Class
	/// <summary>
	/// The UltraTimelineView control displays the <see cref="Appointment"/> objects along a horizontal timeline. 
	/// </summary>
	/// <para><img src="images/UltraTimelineView.jpg"/></para>
	/// <seealso cref="V_UltraCalendarInfo_TimeLineView_MultipleOwners"/>
	/// <seealso cref="V_UltraCalendarInfo_TimeLineView_WeekView"/>
	/// <seealso cref="UltraTimelineView.Activated"/>
	/// <seealso cref="UltraTimelineView.Appearance"/>
	/// <seealso cref="UltraTimelineView.AppointmentAreaAppearance"/>
	/// <seealso cref="UltraTimelineView.AppointmentExpansionAreaAppearance"/>
	/// <seealso cref="UltraTimelineView.AppointmentExpansionButtonAppearance"/>
	/// <seealso cref="UltraTimelineView.AutoResizeColumns(AutoResizeColumnsType)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeColumns(AutoResizeColumnsType, Nullable&lt;DateTimeRange&gt;)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeColumns(AutoResizeColumnsType, bool, bool)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeColumns(AutoResizeColumnsType, bool, bool, Nullable&lt;DateTimeRange&gt;)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeColumns(AutoResizeColumnsType, bool, bool, AppointmentRestrictions, Nullable&lt;DateTimeRange&gt;)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeColumns()"/>
	/// <seealso cref="UltraTimelineView.AutoResizeColumns(AutoResizeColumnsType, bool, bool, AppointmentRestrictions)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeColumns(AutoResizeColumnsType, bool, bool, bool)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeColumns(AutoResizeColumnsType, bool, bool, bool, Nullable&lt;DateTimeRange&gt;)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeRowsType"/>
	/// <seealso cref="UltraTimelineView.AutoResizeScheduleResources"/>
	/// <seealso cref="UltraTimelineView.AutoResizeScheduleResources(bool)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeScheduleResources(bool, Nullable&lt;DateTimeRange&gt;)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeScheduleResources(AutoResizeColumnsType, bool, Nullable&lt;DateTimeRange&gt;)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeScheduleResources(AutoResizeColumnsType, bool)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeScheduleResources(AutoResizeColumnsType)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeScheduleResources(AutoResizeColumnsType, bool, bool, Nullable&lt;DateTimeRange&gt;)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeScheduleResources(AutoResizeColumnsType, bool, bool, AppointmentRestrictions, Nullable&lt;DateTimeRange&gt;)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeScheduleResources(AutoResizeColumnsType, bool, bool)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeScheduleResources(AutoResizeColumnsType, Nullable&lt;DateTimeRange&gt;)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeScheduleResources(AutoResizeColumnsType, bool, bool, AppointmentRestrictions)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeScheduleResources(AutoResizeColumnsType, bool, bool, bool)"/>
	/// <seealso cref="UltraTimelineView.AutoResizeScheduleResources(AutoResizeColumnsType, bool, bool, bool, Nullable&lt;DateTimeRange&gt;)"/>
    public partial class UltraTimelineView : ControlWithActivityBase,
        Timeline.ITimelineControl, IUltraLicensedComponent, ISelectionManager, ISupportInitialize,
        IUIActionNotifier, IEmbeddableEditorOwner
	{
		#region Group 1. Nonstatic - Member Variables, Constructors & Destructors.

		#region Constant Variables

		/// <summary>
		/// Size used when the control has no size of its own: 300 pixels wide by 225 high.
		/// </summary>
		internal static readonly Size DefaultControlSize = new Size(300, 225);
		/// <summary>
		/// Horizontal and vertical padding, in pixels, placed around owner header text.
		/// </summary>
		internal static readonly Size OwnerHeaderTextPadding = new Size(1, 1);
		internal static readonly Size ColumnHeaderTextPadding = new Size(1, 1);
		internal static readonly Size HeaderImagePadding = new Size(1, 1);
		internal static readonly Size DefaultImageSize = new Size(16, 16);
		internal static readonly Size ActivityTextPadding = new Size(1, 1);

		#endregion // Constant Variables

        #region Event variables

        /// <summary>
        /// Each event key is a separate object compared only by identity, so two keys never collide
        /// even though they hold no data.
        /// </summary>
        private static readonly object EVENT_SelectedDateTimeRangeChanging = new object();
        private static readonly object EVENT_SelectedDateTimeRangeChanged = new object();
        private static readonly object EVENT_AppointmentToolTipDisplaying = new object();
        private static readonly object EVENT_HolidayToolTipDisplaying = new object();
        private static readonly object EVENT_ColumnHeaderInitializing = new object();
        private static readonly object EVENT_DateNavigationButtonClicked = new object();
        private static readonly object EVENT_ActiveOwnerChanging = new object();
        private static readonly object EVENT_ActiveOwnerChanged = new object();
        private static readonly object EVENT_PrimaryIntervalChanged = new object();
        private static readonly object EVENT_VisibleDateTimeRangeChanged = new object();
        private static readonly object EVENT_DateTimeIntervalLabelToolTipDisplaying = new object();
        private static readonly object EVENT_ColumnHeaderToolTipDisplaying = new object();
        private static readonly object EVENT_OwnerHeaderToolTipDisplaying = new object();
        private static readonly object EVENT_ActivityScrollButtonToolTipDisplaying = new object();
        private static readonly object EVENT_ActivityScrollButtonClicked = new object();
        private static readonly object EVENT_AppointmentEnteringEditMode = new object();
        private static readonly object EVENT_AppointmentExitingEditMode = new object();
        private static readonly object EVENT_AppointmentEditModeEntered = new object();
        private static readonly object EVENT_AppointmentEditModeExited = new object();
        private static readonly object EVENT_SelectedAppointmentsDeleting = new object();
        private static readonly object EVENT_SelectedAppointmentsDeleted = new object();

        #endregion //Event variables

		#endregion // Group 1. Nonstatic - Member Variables, Constructors & Destructors.

		#region Group 2. Nonstatic - General Methods.

        #region ISelectionManager Implementation

        /// <summary>
        /// Owner headers and time slots each get one lazily created strategy that is reused on
        /// later calls; activities share the SelectionManager's strategy; any other item gets null.
        /// </summary>
        ISelectionStrategy ISelectionManager.GetSelectionStrategy(ISelectableItem item)
        {
            // Owner headers use a strategy that allows no selection.
            if (item is OwnerUIElement)
            {
                if (this.ownerSelectionStrategy == null)
                    this.ownerSelectionStrategy = new SelectionStrategyNone(this);

                return this.ownerSelectionStrategy;
            }

            // Time slots may only be selected as one unbroken run, so a contiguous strategy is
            // used.
            if (item is TimeSlotDescriptor)
            {
                if (this.timeSlotSelectionStrategy == null)
                    this.timeSlotSelectionStrategy = new SelectionStrategyContiguous(this);

                return this.timeSlotSelectionStrategy;
            }

            if (item is ActivityBase)
                return this.SelectionManager.SelectionStrategyActivity;

            return null;
        }

        /// <summary>
        /// An item can join the current selection only if the SelectionManager finds it compatible
        /// with the pivot item.
        /// </summary>
        bool ISelectionManager.IsItemSelectableWithCurrentSelection(ISelectableItem item)
        {
            return this.SelectionManager.IsItemCompatibleWithPivot(item);
        }

        /// <summary>
        /// Always false, so no limit on the number of selected items is enforced here.
        /// </summary>
        bool ISelectionManager.IsMaxSelectedItemsExceeded(ISelectableItem item)
        {
            return false;
        }

        /// <summary>
        /// Returns the time slot nearest to the point, or null for an activity, or when no activity
        /// area or time slot can be found.
        /// </summary>
        ISelectableItem ISelectionManager.ItemNearestPoint(Point point, ISelectableItem item)
        {
            if (item is ActivityBase)
                return null;

            // With Separate grouping each owner has its own activity area, so the active owner is
            // used to find the right one; otherwise a null context matches the single shared area.
            Owner owner = this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate
                ? this.ActiveOwner
                : null;

            ActivityAreaUIElement pActivityAreaUIElement = this.UIElement != null
                ? this.UIElement.GetDescendant(typeof(ActivityAreaUIElement), owner) as ActivityAreaUIElement
                : null;

            if (pActivityAreaUIElement == null)
                return null;

            TimeSlotUIElement pTimeSlotUIElement = pActivityAreaUIElement.GetNearestTimeSlotElement(point);

            if (pTimeSlotUIElement == null)
                return null;

            return pTimeSlotUIElement.TimeSlotDescriptor;
        }

        /// <summary>
        /// A canceled drag is ended at once with EndDrag(true); otherwise the Ending phase is
        /// raised at the last date and owner recorded during the drag.
        /// </summary>
        void ISelectionManager.OnDragEnd(bool canceled)
        {
            AppointmentDragManager dragManager = this.AppointmentDragManager;

            if (this.AllowAppointmentDrag && dragManager.IsDragging)
            {
                if (canceled)
                {
                    dragManager.EndDrag(true);
                    return;
                }

                // LastDateTime and LastOwner are used rather than the mouse position, because the
                // release point may map to no date.
                dragManager.AppointmentsDraggingHelper(AppointmentDragPhase.Ending, UIAction.MouseDrag, dragManager.LastDateTime, dragManager.LastOwner);
            }
        }

        /// <summary>
        /// Moves the dragged appointments to the date and owner under the mouse, but only while an
        /// appointment drag is active.
        /// </summary>
        void ISelectionManager.OnDragMove(ref MouseMessageInfo msginfo)
        {
            AppointmentDragManager dragManager = this.AppointmentDragManager;

            if (this.AllowAppointmentDrag && dragManager.IsDragging)
            {
                Point mousePoint = new Point(msginfo.X, msginfo.Y);
                DateTime? newDateTime = this.DateTimeFromPoint(mousePoint);

                // A point outside the timeline maps to no date; that move is skipped, so the
                // appointments stay at their last valid spot.
                if (newDateTime != null)
                {
                    Owner newOwner = this.OwnerFromPoint(mousePoint);
                    dragManager.AppointmentsDraggingHelper(AppointmentDragPhase.Moving, UIAction.MouseDrag, (DateTime)newDateTime, newOwner);
                }
            }
        }

        /// <summary>
        /// Starts an appointment drag only when the item is an appointment, at least one
        /// appointment is selected and the start point maps to a date.
        /// </summary>
        bool ISelectionManager.OnDragStart(ISelectableItem item, Point mousePosition)
        {
            if (this.AllowAppointmentDrag && item is Appointment)
            {
                AppointmentDragManager dragManager = this.AppointmentDragManager;
                // With Separate grouping the drag begins in the active owner's row; otherwise no
                // owner is fixed at the start.
                Owner targetOwner = this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate
                    ? this.ActiveOwner
                    : null;

                SelectedAppointmentsCollection appointments = this.CalendarInfo.SelectedAppointments;
                DateTime? newDateTime = this.DateTimeFromPoint(mousePosition);

                if (appointments.Count > 0 && newDateTime != null)
                {
                    // Start the drag.
                    bool dragStarted = dragManager.StartDrag(appointments, targetOwner, (DateTime)newDateTime);

                    if (dragStarted)
                        dragStarted = dragManager.AppointmentsDraggingHelper(AppointmentDragPhase.Beginning, UIAction.MouseDrag, (DateTime)newDateTime, targetOwner);

                    return dragStarted;
                }
            }

            return false;
        }

        /// <summary>
        /// A plain click with no modifier keys held on an appointment puts that appointment into
        /// edit mode, as long as the editor manager allows it.
        /// </summary>
        void ISelectionManager.OnMouseUp(ref MouseMessageInfo msginfo)
        {
            if (Control.ModifierKeys == Keys.None)
            {
                Point mousePoint = new Point(msginfo.X, msginfo.Y);
                // Hit-tests the point and walks up to the enclosing appointment element, so a
                // click on any part of an appointment counts.
                UIElement chkelement = this.UIElement != null ?
                    this.UIElement.ElementFromPoint(mousePoint) :
                    null;

                AppointmentUIElement appointmentElement =
                    chkelement != null ? chkelement.GetAncestor(typeof(AppointmentUIElement)) as AppointmentUIElement : null;

                Appointment appointment = (null != appointmentElement) ? appointmentElement.Appointment : null;

                if (null != appointment && this.EmbeddableEditorManager.CanEnterEditMode(appointment))
                {
                    // Enter edit mode without forcing the entry.
                    //
                    this.EmbeddableEditorManager.EnterEditMode(appointment,
                        appointmentElement.GetDescendant(this.AppointmentEditorResolved.GetEmbeddableElementType()) as EmbeddableUIElementBase,
                        false, UIAction.MouseUp);
                }
            }
        }

        /// <summary>
        /// An item that does not fit with the current selection returns true without being
        /// selected, so the caller treats the click as handled and changes nothing.
        /// </summary>
        bool ISelectionManager.SelectItem(ISelectableItem item, bool clearExistingSelection)
        {
            if (!((ISelectionManager)this).IsItemSelectableWithCurrentSelection(item))
                return true;

            // An item is checked as a time slot first and only then as an activity, so a time slot
            // never takes the activity path.
            TimeSlotDescriptor timeSlot = item as TimeSlotDescriptor;
            ActivityBase activity = timeSlot == null ? item as ActivityBase : null;

            if (timeSlot != null)
            {
                // Time slot selection ignores clearExistingSelection; the SelectionManager decides
                // how an existing time slot run is replaced.
                return this.SelectionManager.Select(timeSlot, UIAction.MouseSelect);
            }
            else if (activity != null)
            {
                return this.SelectionManager.Select(activity, clearExistingSelection, UIAction.MouseSelect);
            }

            return false;
        }

        /// <summary>
        /// Extends a selection from the pivot to the item, but only while the SelectionManager
        /// reports that dragging is allowed; otherwise it returns false.
        /// </summary>
        bool ISelectionManager.SelectRange(ISelectableItem item, bool clearExistingSelection)
        {
            SelectionManager selectionManager = this.SelectionManager;

            if (!selectionManager.CanDrag)
                return false;

            TimeSlotDescriptor timeSlot = item as TimeSlotDescriptor;
            ActivityBase activity = timeSlot == null ? item as ActivityBase : null;

            if (timeSlot != null)
            {
                return selectionManager.SelectRange(timeSlot, UIAction.MouseSelect);
            }
            else if (activity != null)
            {
                return this.SelectionManager.SelectRange(activity, UIAction.MouseSelect);
            }

            return false;
        }

        void ISelectionManager.SetInitialSelection(ISelectableItem item)
        {
        }

        /// <summary>
        /// The pivot is moved only by single-item selects; during a range select the anchor stays
        /// put so the range can grow or shrink around it.
        /// </summary>
        void ISelectionManager.SetPivotItem(ISelectableItem item, bool isRangeSelect)
        {
            if (!isRangeSelect)
            {
                TimeSlotDescriptor timeSlot = item as TimeSlotDescriptor;
                ActivityBase activity = timeSlot == null ? item as ActivityBase : null;

                if (timeSlot != null)
                {
                    this.SelectionManager.PivotTimeSlot = timeSlot;
                }
                else if (activity != null)
                {
                    this.SelectionManager.PivotActivity = activity;
                }
            }
        }

        void ISelectionManager.TranslateItem(ref ISelectableItem item)
        {
        }

        /// <summary>
        /// Only activities can be deselected one by one; time slots and other items return false
        /// and stay as they are.
        /// </summary>
        bool ISelectionManager.UnselectItem(ISelectableItem item, bool clearExisting)
        {
            ActivityBase activity = item as ActivityBase;
            return activity != null ? this.SelectionManager.Deselect(activity, UIAction.MouseSelect) : false;
        }

        /// <summary>
        /// Range deselection works the same as single deselection here: only the given activity is
        /// deselected, not a range.
        /// </summary>
        bool ISelectionManager.UnselectRange(ISelectableItem item, bool clearExisting)
        {
            ActivityBase activity = item as ActivityBase;
            return activity != null ? this.SelectionManager.Deselect(activity, UIAction.MouseSelect) : false;
        }

        #endregion // ISelectionManager Implementation

        #region ISupportInitialize Implementation

        void ISupportInitialize.BeginInit()
        {
        }

        /// <summary>
        /// After batch initialization every layout metric and the scroll metrics are marked dirty,
        /// so the next layout recalculates them from the final property values.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            this.Metrics.DirtyAll();
            this.ScrollManager.DirtyMetrics();
        }

        #endregion // ISupportInitialize Implementation

        #region IUIActionNotifier Implementation

        /// <summary>
        /// Each IUIActionNotifier event adds and removes handlers straight on the control's
        /// UIActionNotifier, so a handler attached through the interface is raised by that
        /// notifier.
        /// </summary>
        event ColumnResizeCancelEventHandler IUIActionNotifier.ColumnResizing
        {
            add { this.UIActionNotifier.ColumnResizing += value; }
            remove { this.UIActionNotifier.ColumnResizing -= value; }
        }

        event ColumnResizedEventHandler IUIActionNotifier.ColumnResized
        {
            add { this.UIActionNotifier.ColumnResized += value; }
            remove { this.UIActionNotifier.ColumnResized -= value; }
        }

        event ColumnAutoSizingCancelEventHandler IUIActionNotifier.ColumnAutoSizing
        {
            add { this.UIActionNotifier.ColumnAutoSizing += value; }
            remove { this.UIActionNotifier.ColumnAutoSizing -= value; }
        }

        event ColumnAutoSizedEventHandler IUIActionNotifier.ColumnAutoSized
        {
            add { this.UIActionNotifier.ColumnAutoSized += value; }
            remove { this.UIActionNotifier.ColumnAutoSized -= value; }
        }

        event RowResizeCancelEventHandler IUIActionNotifier.RowResizing
        {
            add { this.UIActionNotifier.RowResizing += value; }
            remove { this.UIActionNotifier.RowResizing -= value; }
        }

        event KeyActionPerformingEventHandler IUIActionNotifier.KeyActionPerforming
        {
            add { this.UIActionNotifier.KeyActionPerforming += value; }
            remove { this.UIActionNotifier.KeyActionPerforming -= value; }
        }

        event KeyActionPerformedEventHandler IUIActionNotifier.KeyActionPerformed
        {
            add { this.UIActionNotifier.KeyActionPerformed += value; }
            remove { this.UIActionNotifier.KeyActionPerformed -= value; }
        }

        event RowResizedEventHandler IUIActionNotifier.RowResized
        {
            add { this.UIActionNotifier.RowResized += value; }
            remove { this.UIActionNotifier.RowResized -= value; }
        }

        event ScrollEventHandler IUIActionNotifier.Scroll
        {
            add { this.UIActionNotifier.Scroll += value; }
            remove { this.UIActionNotifier.Scroll -= value; }
        }

        /// <summary>
        /// Reports the ScrollManager's current vertical scroll value.
        /// </summary>
        int IUIActionNotifier.VerticalScrollPosition
        {
            get { return this.ScrollManager.VScrollValue; }
        }

        #endregion

        #region IEmbeddableEditorOwner Implementation

        /// <summary>
        /// An appointment's subject is the text being edited; any other activity gives an empty
        /// string.
        /// </summary>
        string IEmbeddableEditorOwner.GetActivityText(IEditableActivity activity)
        {
            Appointment appointment = activity as Appointment;

            if (appointment == null)
                return string.Empty;

            return appointment.Subject;
        }

        /// <summary>
        /// Edit mode resolves with the Edit role state and Normal otherwise. An appointment is
        /// resolved in its subject context; a null or non-appointment activity falls back to the
        /// default appointment appearance.
        /// </summary>
        void IEmbeddableEditorOwner.ResolveEditAppearance(IEditableActivity activity, bool isInEditMode, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            Appointment appointment = activity as Appointment;
            RoleState roleState = isInEditMode ? RoleState.Edit : RoleState.Normal;

            if (appointment != null)
                this.AppearanceManager.ResolveAppointmentAppearance(appointment, roleState, ref appearance, ref requestedProps, AppointmentAppearanceResolutionContext.Subject);
            else
                this.AppearanceManager.ResolveAppointmentAppearance(null, roleState, ref appearance, ref requestedProps, true);
        }

        /// <summary>
        /// A measurement context has no real appointment behind it, so the default appointment
        /// appearance is resolved and true is returned; any other context goes to the base class.
        /// </summary>
        internal override bool ResolveEmbeddableEditorAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea)
        {
            if (ownerContext is AppointmentMeasurementContext)
            {
                this.AppearanceManager.ResolveAppointmentAppearance(null, RoleState.Normal, ref appearance, ref requestedProps, true);
                return true;
            }

            return base.ResolveEmbeddableEditorAppearance(ownerContext, ref appearance, ref requestedProps, area, hotTracking, customArea);
        }

        bool IEmbeddableEditorOwner.ExitEditMode(bool forceExit, bool applyChanges)
        {
            return this.EmbeddableEditorManager.ExitEditMode(forceExit, applyChanges);
        }

        void IEmbeddableEditorOwner.EnterEditModeOnActivity(IEditableActivity activity, EmbeddableUIElementBase embeddableElement)
        {
        }

        bool IEmbeddableEditorOwner.IsActivityMultiline(IEditableActivity activity)
        {
            return false;
        }

        EmbeddableEditorBase IEmbeddableEditorOwner.GetEditor(IEditableActivity activity)
        {
            return this.AppointmentEditorResolved;
        }

        /// <summary>
        /// The control counts as in edit mode whenever the editor manager holds an activity being
        /// edited.
        /// </summary>
        bool IEmbeddableEditorOwner.IsInEditMode
        {
            get
            {
                return this.EmbeddableEditorManager.EditModeActivity != null;
            }
        }

        /// <summary>
        /// Whether a key is mapped depends on the control's current state flags, which are passed
        /// to the key mappings as a long.
        /// </summary>
        bool IEmbeddableEditorOwner.IsKeyMapped(Keys keyData)
        {
            return this.KeyActionMappings.IsKeyMapped(keyData, (long)this.CurrentState);
        }

        /// <summary>
        /// Compares by reference with the activity now in edit mode; null matches when nothing is
        /// being edited.
        /// </summary>
        bool IEmbeddableEditorOwner.IsActivityInEditMode(IEditableActivity activity)
        {
            return this.EmbeddableEditorManager.EditModeActivity == activity;
        }

        bool IEmbeddableEditorOwner.OnEditorBeforeEnterEditMode(EmbeddableEditorBase editor, IEditableActivity activity)
        {
            return true;
        }

        /// <summary>
        /// Does nothing while the active owner is locked. Otherwise, when the appointment dialog is
        /// turned on, a double-click on an appointment opens it through the calendar info.
        /// </summary>
        void IEmbeddableEditorOwner.OnActivityDoubleClick(IEditableActivity activity)
        {
            if ((this.CurrentState & UltraTimelineViewState.ActiveOwnerLocked) == UltraTimelineViewState.ActiveOwnerLocked)
                return;

            if (this.AutoAppointmentDialogResolved)
            {
                Appointment appointment = activity as Appointment;

                if (appointment != null)
                    this.CalendarInfo.DisplayAppointmentDialog(appointment);
            }
        }

        bool IEmbeddableEditorOwner.WrapActivityText(IEditableActivity activity)
        {
            return false;
        }

        /// <summary>
        /// Spell checking applies only to appointments, using the calendar info's subject spell
        /// checker; any other activity gets null.
        /// </summary>
        IUltraSpellChecker IEmbeddableEditorOwner.GetSpellChecker(IEditableActivity activity)
        {
            if (activity is Appointment == false)
                return null;

            return this.CalendarInfo.SpellCheckerForAppointmentSubject;
        }

        IEditableActivity IEmbeddableEditorOwner.ActivityInEditMode
        {
            get
            {
                return this.EmbeddableEditorManager.EditModeActivity;
            }
        }

        /// <summary>
        /// The unhook flag is passed as forceRemove, so true detaches the editor's event handlers
        /// and false attaches them.
        /// </summary>
        internal override void HookEditorEvents(EmbeddableEditorBase editor, bool unhook)
        {
            bool forceRemove = unhook;

            this.EmbeddableEditorManager.HookEditorEvents(editor, forceRemove);
        }

        #endregion IEmbeddableEditorOwner Implementation

        #region AccessibleObjectManager

        /// <summary>
        /// Accessible object for the view.
        /// </summary>
        protected class TimelineViewAccessibleObject : UltraControlAccessibleObject
        {
            #region Member Variables

            /// <summary>
            /// The control this object describes, set once in the constructor.
            /// </summary>
            private UltraTimelineView timeLineView;

            #endregion // Member Variables

            #region Constructor

            /// <summary>
            /// Creates a new instance of the TimelineViewAccessibleObject class.
            /// </summary>
            /// <param name="timeLineView">The UltraTimeLineView instance that this accessible object is associated with.</param>
            public TimelineViewAccessibleObject(UltraTimelineView timeLineView)
                : base(timeLineView)
            {
                // Kept so the child, state and name members can read the control's live layout and
                // scroll bars.
                this.timeLineView = timeLineView;
            }

            #endregion // Constructor

            #region Methods

            /// <summary>
            /// Gets the childrent at a particular index.
            /// </summary>
            /// <param name="index">The 0-based index of the child to get.</param>
            /// <returns>The accessible object at the specified index.</returns>
            public override AccessibleObject GetChild(int index)
            {
                // Children are numbered in a fixed order: intervals, then owners, then scroll
                // bars. An index outside the count returns null.
                int childCount = this.GetChildCount();

                if (index < 0 || index >= childCount)
                    return null;

                Infragistics.Win.UltraWinSchedule.TimelineView.Section508.AccessibleObjectManager accessibleObjectManager = this.timeLineView.AccessibleObjectManager;
                UIElement element = null;
                
                int intervals = accessibleObjectManager.Intervals.Count;
                if (index < intervals)
                {
                    element = accessibleObjectManager.Intervals[index];
                    if (element == null)
                        return null;
                    return element.AccessibilityInstance;
                }

                // With 3 intervals and 2 owners, index 4 becomes 1 here and returns Owners[1],
                // while index 5 becomes 0 after the owners are subtracted and goes on to the
                // scroll bars.
                index -= intervals;
                int owners = accessibleObjectManager.Owners.Count;
                if (index < owners)
                {
                    element = accessibleObjectManager.Owners[index];
                    if (element == null)
                        return null;
                    return element.AccessibilityInstance;
                }

                index -= owners;
                bool hasHorizontalScrollbar = this.IsHorizontalScrollBarVisible;
                bool hasVerticalScrollbar = this.IsVerticalScrollBarVisible;

                if ( hasHorizontalScrollbar || hasVerticalScrollbar )
				{
					ScrollBarUIElement hScrollBarElement = this.timeLineView.AccessibleObjectManager.HScrollBarElement;
					ScrollBarUIElement vScrollBarElement = this.timeLineView.AccessibleObjectManager.VScrollBarElement;

					ScrollBarUIElement scrollBarElement = null;
					// Position 0 is the horizontal bar when one exists, or else the vertical bar;
					// position 1 is always the vertical bar.
					if (index == 0)
						scrollBarElement = null != hScrollBarElement ? hScrollBarElement : vScrollBarElement;
					else if (index == 1)
						scrollBarElement = vScrollBarElement != null ? vScrollBarElement : null;

					if (scrollBarElement == null)
						return null;

					return scrollBarElement.AccessibilityInstance;
				}

                return null;
            }

            /// <summary>
            /// Gets the child count.
            /// </summary>
            /// <returns>The number of accessible object children.</returns>
            public override int GetChildCount()
            {
                // The count matches the order used by GetChild: every interval, every owner, and
                // one for each visible scroll bar.
                int intervals = this.timeLineView.AccessibleObjectManager.Intervals.Count;
                int owners = this.timeLineView.AccessibleObjectManager.Owners.Count;

                int scrollBarCount = 0;
                if (this.IsHorizontalScrollBarVisible)
                    scrollBarCount++;

                if (this.IsVerticalScrollBarVisible)
                    scrollBarCount++;

                return intervals + owners + scrollBarCount;
            }

            /// <summary>
            /// Gets the focused child element.
            /// </summary>
            /// <returns>Null if no focused child is found. Otherwise returns the focused accessible object.</returns>
            public override AccessibleObject GetFocused()
            {
                // Returns this object while the control itself has focus; otherwise the base class
                // looks for a focused child control.
                if (this.TimelineView.Focused)
                {
                    return this;
                }
                else
                {
                    return base.GetFocusedChildControl();
                }
            }

            /// <summary>
            /// Gets the selected accessible object.
            /// </summary>
            /// <returns>The selected accessible object or child.</returns>
            public override AccessibleObject GetSelected()
            {
                // Returns null, so this object reports no selected child.
                return null;
            }

            /// <summary>
            /// Does a hit test to determine the accessible object at a particular screen coordinate.
            /// </summary>
            /// <param name="x">X position of point.</param>
            /// <param name="y">Y position of point.</param>
            /// <returns>The accessible object at that point.</returns>
            public override AccessibleObject HitTest(int x, int y)
            {
                // Child controls are checked first; if none is found, the hit test goes to the
                // control's UI element tree, and null is returned when there is no element.
                AccessibleObject control = base.GetChildControlAccessibleObject(x, y);
                if (control != null)
                    return control;

                UIElement element = this.TimelineView.UIElement;
                if (element == null)
                    return null;

                return element.HitTest(x, y);
            }

            #endregion // Methods

            #region Properties

            /// <summary>
            /// Gets the role of this accessible object associated with this instance.
            /// </summary>
            public override AccessibleRole Role
            {
                get
                {
                    return AccessibleRole.Table;
                }
            }

            /// <summary>
            /// Gets the state of this accessible object.
            /// </summary>
            public override AccessibleStates State
            {
                get
                {
                    // A disabled control reports only Unavailable. An enabled visible one is
                    // Focusable, and also Focused while it contains focus. An enabled hidden one
                    // is Invisible. Empty bounds add Offscreen in every case.
                    AccessibleStates states = AccessibleStates.None;
                    if (!this.TimelineView.Enabled)
                    {
                        states |= AccessibleStates.Unavailable;
                    }
                    else if (this.TimelineView.Visible)
                    {
                        states |= AccessibleStates.Focusable;

                        if (this.TimelineView.ContainsFocus)
                            states |= AccessibleStates.Focused;
                    }
                    else
                    {
                        states |= AccessibleStates.Invisible;
                    }

                    if (this.Bounds.IsEmpty)
                        states |= AccessibleStates.Offscreen;

                    return states;
                }
            }

            /// <summary>
            /// Gets/sets the name of the accessible object.
            /// </summary>
            public override string Name
            {
                get
                {
                    // With no control name the type name is returned alone; with a name the result
                    // is the type name followed by the name in parentheses.
                    string typeName = this.TimelineView.GetType().Name;
                    string controlName = timeLineView.Name;
                    return string.IsNullOrEmpty(controlName) ? typeName : string.Format("{0} ({1})", typeName, controlName);
                }
                set
                {
                    base.Name = value;
                }
            }

            /// <summary>
            /// Gets the description of this accessible object.
            /// </summary>
            public override string Description
            {
                get
                {
                    // The description is a localized resource string.
                    return SR.GetString("LD_UltraTimelineView");
                }
            }

            /// <summary>
            /// Gets the associated UltraTimelineView instance.
            /// </summary>
            public UltraTimelineView TimelineView
            {
                get
                {
                    return this.timeLineView;
                }
            }

            /// <summary>
            /// Returns if the horizontal ScrollBar is visible.
            /// </summary>
            private bool IsHorizontalScrollBarVisible
            {
                get
                {
                    // Taken from the control's metrics, so it follows the current layout rather
                    // than a stored flag.
                    return this.TimelineView.Metrics.HasHorizontalScrollBar;
                }
            }

            /// <summary>
            /// Returns if the vertical ScrollBar is visible.
            /// </summary>
            private bool IsVerticalScrollBarVisible
            {
                get
                {
                    return this.TimelineView.Metrics.HasVerticalScrollBar();
                }
            }

            #endregion // Properties
        }

        #endregion // AccessibleObjectManager

        #region AppointmentMeasurementContext

        /// <summary>
        /// A marker passed as the owner context while appointments are measured;
        /// ResolveEmbeddableEditorAppearance checks for its type and uses the default appointment
        /// appearance.
        /// </summary>
        internal class AppointmentMeasurementContext
        {
            /// <summary>
            /// One shared instance, created by GetInstance the first time it is called and returned
            /// on every later call.
            /// </summary>
            private static AppointmentMeasurementContext instance;

            private AppointmentMeasurementContext()
            {
            }

            public static AppointmentMeasurementContext GetInstance()
            {
                if (instance == null)
                    instance = new AppointmentMeasurementContext();

                return instance;
            }
        }

        #endregion // AppointmentMeasurementContext

        #region _TabNavigationCache

        internal partial class _TabNavigationCache
        {
            /// <summary>
            /// The control whose metrics, selection and active owner this cache reads and changes.
            /// </summary>
            private UltraTimelineView control;
            /// <summary>
            /// The ordered activity snapshot; null until first read and again after Reset.
            /// </summary>
            private ActivityList activities;
            /// <summary>
            /// Set by the constructor and true by default; this file stores it but does not read
            /// it.
            /// </summary>
            private bool excludeSmall = true;

            internal _TabNavigationCache(UltraTimelineView control)
                : this(control, true)
            {
            }

            internal _TabNavigationCache(UltraTimelineView control, bool excludeSmall)
            {
                this.control = control;
                this.excludeSmall = excludeSmall;
            }

            /// <summary>
            /// False when the owner width is smaller than one padded activity height; for example a
            /// width of 10 with a height of 18 leaves no room. Otherwise true only if the snapshot
            /// holds an activity.
            /// </summary>
            public bool HasVisibleActivity
            {
                get
                {
                    TimelineViewMetrics metrics = this.control.Metrics;
                    int ownerWidth = metrics.GetOwnerWidth();
                    int activityHeight = metrics.ActivityHeightWithPadding;

                    if (ownerWidth < activityHeight)
                        return false;

                    return this.Activities.Count > 0;
                }
            }

            public ActivityList Activities
            {
                get
                {
                    // The list is filled only on first access, so later calls see the same order
                    // until Reset drops it.
                    if (this.activities == null)
                    {
                        this.activities = new ActivityList();
                        this.Populate(this.activities);
                    }

                    return this.activities;
                }
            }

            /// <summary>
            /// Returns the activities between start and end, in list order and of the start's
            /// activity type. With Separate grouping only the start owner's activities are kept.
            /// Returns null when either end is null, the types differ, or nothing is found.
            /// </summary>
            public System.Collections.Generic.List<ActivityBase> GetRange(ActivityBase start, ActivityBase end)
            {
                if (start == null || end == null)
                    return null;

                if (start.ActivityType != end.ActivityType)
                    return null;

                ActivityList list = this.Activities;
                int startIndex = list.IndexOfActivity(start);
                int endIndex = list.IndexOfActivity(end);

                // Ends given in reverse are swapped; indexes 7 and 3 become 3 to 7, which gives a
                // capacity of 5.
                if (startIndex > endIndex)
                {
                    int temp = endIndex;
                    endIndex = startIndex;
                    startIndex = temp;
                }

                bool separateOwners = this.control.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;
                System.Collections.Generic.List<ActivityBase> range = new System.Collections.Generic.List<ActivityBase>(endIndex - startIndex + 1);

                // An end missing from the list has a negative index, which fails this check and
                // leaves the range empty, so null is returned.
                if (startIndex >= 0 && startIndex < list.Count && endIndex >= 0 && endIndex < list.Count)
                {
                    for (int i = startIndex; i <= endIndex; i++)
                    {
                        ActivityBase activity = list[i];

                        if (activity.ActivityType == start.ActivityType)
                        {
                            if (!separateOwners || activity.Owner == start.Owner)
                                range.Add(activity);
                        }
                    }
                }

                if (range.Count <= 0)
                    return null;

                return range;
            }

            /// <summary>
            /// Drops the snapshot so the next read of Activities rebuilds it from the control.
            /// </summary>
            public void Reset()
            {
                this.activities = null;
            }

            /// <summary>
            /// Finds the neighbouring activity, makes its owner active if needed, selects it alone,
            /// and scrolls it into view only if the selection worked. Returns whether it was
            /// selected.
            /// </summary>
            public bool SelectNextOrPrevious(ActivityBase activity, bool next, bool wrap, UIAction uiAction)
            {
                ActivityBase target = this.GetNextOrPrevious(activity, next, wrap);
                bool selected = false;

                if (target != null)
                {
                    // The owner is changed before selecting, so the selected activity always sits
                    // in the active owner's row.
                    if (target.Owner != this.control.ActiveOwner)
                        this.control.SetActiveOwnerHelper(target.Owner, uiAction, DefaultableBoolean.True, true, true);

                    SelectionManager selectionManager = this.control.SelectionManager;

                    if (selectionManager != null)
                        selected = selectionManager.Select(target, true, uiAction);

                    if (selected)
                    {
                        ActivityUIElementBase activityElement = null;
                        // The element found is not used; the call is made only to bring the target
                        // into view.
                        this.control.EnsureActivityVisible(target, null, false, uiAction, out activityElement);
                    }
                }

                return selected;
            }

            /// <summary>
            /// A null activity starts at the first item going forward or the last going back. In a
            /// list of 5, going next from index 4 gives item 0 with wrap and null without. An
            /// activity not in the list gives null.
            /// </summary>
            private ActivityBase GetNextOrPrevious(ActivityBase activity, bool next, bool wrap)
            {
                ActivityBase result = null;
                ActivityList list = this.Activities;

                if (list.Count == 0)
                    return null;

                if (activity == null)
                    return next ? list[0] : list[list.Count - 1];

                int index = list.IndexOfActivity(activity);

                // The activity is missing from the snapshot, often because the snapshot is stale,
                // so there is no neighbour to move to.
                if (index < 0)
                    return null;

                bool isFirst = index == 0;
                bool isLast = index == list.Count - 1;

                if (wrap)
                {
                    if (next)
                        result = isLast ? list[0] : list[index + 1];
                    else
                        result = isFirst ? list[list.Count - 1] : list[index - 1];
                }
                else if (next)
                {
                    result = isLast ? null : list[index + 1];
                }
                else
                {
                    result = isFirst ? null : list[index - 1];
                }

                return result;
            }
        }

        #endregion // _TabNavigationCache

        #endregion // Group 2. Nonstatic - General Methods.
	}
	#endregion // UltraTimelineView Class
}
