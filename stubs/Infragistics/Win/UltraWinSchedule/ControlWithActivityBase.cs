// Stand-in for the missing rest of the control library: the base of the schedule controls that show activities (appointments, holidays, notes).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The base of the schedule controls that show activities: it keeps their shared events
	/// and the order activities are laid out in.
	/// </summary>
	public abstract class ControlWithActivityBase : UltraScheduleControlBase
	{
		#region ActivitySortComparer

		private static IComparer activitySortComparer;

		/// <summary>
		/// Orders activities for layout: holidays first, then appointments by start (longer first at
		/// the same start), then notes.
		/// </summary>
		internal static IComparer ActivitySortComparer
		{
			get
			{
				if (activitySortComparer == null)
					activitySortComparer = new ActivityComparer();
				return activitySortComparer;
			}
		}

		private class ActivityComparer : IComparer
		{
			private static int Rank(object o) { return o is Holiday ? 0 : o is Appointment ? 1 : 2; }

			public int Compare(object x, object y)
			{
				int r = Rank(x).CompareTo(Rank(y));
				if (r != 0)
					return r;
				Appointment a = x as Appointment, b = y as Appointment;
				if (a != null && b != null)
				{
					r = a.StartDateTime.CompareTo(b.StartDateTime);
					if (r == 0)
						r = (b.EndDateTime - b.StartDateTime).CompareTo(a.EndDateTime - a.StartDateTime);
					return r;
				}
				Holiday h1 = x as Holiday, h2 = y as Holiday;
				if (h1 != null && h2 != null)
					return h1.StartDate.CompareTo(h2.StartDate);
				return 0;
			}
		}

		#endregion ActivitySortComparer

		#region State and key mappings

		/// <summary>The control's key action mappings.</summary>
		internal abstract KeyActionMappingsBase GetKeyActionMappings();

		/// <summary>The control's current state bits, as the key action mappings test them.</summary>
		internal abstract long GetCurrentState();

		/// <summary>Keys mapped to a day view action in its current state (the arrows) are input keys of the day view.</summary>
		protected override bool IsInputKey(Keys keyData)
		{
			if (this is UltraDayView && this.GetKeyActionMappings().IsKeyMapped(keyData, this.GetCurrentState()))
				return true;
			return base.IsInputKey(keyData);
		}

		/// <summary>After the KeyDown handlers, a day view performs the action mapped to a key they left unhandled.</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			UltraDayView dayView = this as UltraDayView;
			if (e.Handled || dayView == null)
				return;
			foreach (KeyActionMappingBase mapping in dayView.KeyActionMappings.GetActionMappings(e.KeyCode, this.GetCurrentState(), KeyActionMappingsBase.GetSpecialKeys(e.KeyData)))
			{
				if (dayView.PerformKeyAction((UltraDayViewAction)mapping.ActionCode, e.Shift, e.Control))
				{
					e.Handled = true;
					break;
				}
			}
		}

		/// <summary>The element of the date (day) under a point, or null.</summary>
		internal virtual UIElement DateElementFromPoint(Point point)
		{
			return null;
		}

		/// <summary>Returns the date of the element under a point (client coordinates), or null.</summary>
		public virtual DateTime? DateTimeFromPoint(Point point)
		{
			UIElement element = this.DateElementFromPoint(point);
			if (element == null && this.ControlUIElement != null)
				element = this.ControlUIElement.ElementFromPoint(point);
			for (; element != null; element = element.Parent)
			{
				if (element.PrimaryContext is DateTime)
					return ((DateTime)element.PrimaryContext).Date;
			}
			return null;
		}

		/// <summary>The control's embeddable editor owner (the control itself where it implements one).</summary>
		internal virtual IEmbeddableEditorOwner GetIEmbeddableEditorOwnerImplementation()
		{
			return this as IEmbeddableEditorOwner;
		}

		/// <summary>Hooks (or unhooks) the control's handlers of an editor's edit mode events.</summary>
		internal virtual void HookEditorEvents(EmbeddableEditorBase editor, bool unhook)
		{
		}

		/// <summary>
		/// Puts the editor of an activity's element (the first element of the type showing the
		/// activity) into edit mode; true if the control is then in edit mode.
		/// </summary>
		internal bool EnterEditMode(ActivityBase activity, Type elementType)
		{
			IEmbeddableEditorOwner owner = this.GetIEmbeddableEditorOwnerImplementation();
			IEditableActivity editable = activity;
			if (owner == null || editable == null || this.ControlUIElement == null)
				return false;
			this.ControlUIElement.VerifyChildElements(true);
			UIElement element = this.ControlUIElement.GetDescendant(elementType, activity);
			EmbeddableUIElementBase embeddable = element == null ? null
				: element as EmbeddableUIElementBase ?? element.GetDescendant(typeof(EmbeddableUIElementBase)) as EmbeddableUIElementBase;
			owner.EnterEditModeOnActivity(editable, embeddable);
			return owner.IsInEditMode;
		}

		/// <summary>Ends the edit mode of the control, keeping or dropping the changes.</summary>
		internal bool ExitEditMode(bool forceExit, bool applyChanges)
		{
			IEmbeddableEditorOwner owner = this.GetIEmbeddableEditorOwnerImplementation();
			return owner != null && owner.IsInEditMode && owner.ExitEditMode(forceExit, applyChanges);
		}

		#endregion State and key mappings

		#region Events

		private static readonly object EventAppointmentResizing = new object();
		private static readonly object EventAppointmentResized = new object();
		private static readonly object EventAppointmentsDragging = new object();
		private static readonly object EventAppointmentsDragDrop = new object();

		/// <summary>Raised while an appointment is resized with the mouse.</summary>
		public event AppointmentResizingHandler AppointmentResizing
		{
			add { this.Events.AddHandler(EventAppointmentResizing, value); }
			remove { this.Events.RemoveHandler(EventAppointmentResizing, value); }
		}

		/// <summary>Raised after an appointment was resized with the mouse.</summary>
		public event AppointmentResizedHandler AppointmentResized
		{
			add { this.Events.AddHandler(EventAppointmentResized, value); }
			remove { this.Events.RemoveHandler(EventAppointmentResized, value); }
		}

		/// <summary>Raised while appointments are dragged with the mouse.</summary>
		public event AppointmentsDraggingHandler AppointmentsDragging
		{
			add { this.Events.AddHandler(EventAppointmentsDragging, value); }
			remove { this.Events.RemoveHandler(EventAppointmentsDragging, value); }
		}

		/// <summary>Raised when dragged appointments are dropped.</summary>
		public event AppointmentsDragDropHandler AppointmentsDragDrop
		{
			add { this.Events.AddHandler(EventAppointmentsDragDrop, value); }
			remove { this.Events.RemoveHandler(EventAppointmentsDragDrop, value); }
		}

		/// <summary>Raises the event of the id with the args.</summary>
		internal void FireEvent(ControlWithActivityBaseEventIds id, EventArgs e)
		{
			object key;
			switch (id)
			{
				case ControlWithActivityBaseEventIds.AppointmentResizing: key = EventAppointmentResizing; break;
				case ControlWithActivityBaseEventIds.AppointmentResized: key = EventAppointmentResized; break;
				case ControlWithActivityBaseEventIds.AppointmentsDragging: key = EventAppointmentsDragging; break;
				case ControlWithActivityBaseEventIds.AppointmentsDragDrop: key = EventAppointmentsDragDrop; break;
				default: return;
			}
			Delegate handler = this.Events[key];
			if (handler != null)
				handler.DynamicInvoke(this, e);
		}

		#endregion Events

		#region Element enter and leave events

		private static readonly object EventMouseEnterElementKey = new object();
		private static readonly object EventMouseLeaveElementKey = new object();

		/// <summary>Raised when the mouse enters an element (the innermost element under the mouse).</summary>
		public event UIElementEventHandler MouseEnterElement
		{
			add { this.Events.AddHandler(EventMouseEnterElementKey, value); }
			remove { this.Events.RemoveHandler(EventMouseEnterElementKey, value); }
		}

		/// <summary>Raised when the mouse leaves the element it entered.</summary>
		public event UIElementEventHandler MouseLeaveElement
		{
			add { this.Events.AddHandler(EventMouseLeaveElementKey, value); }
			remove { this.Events.RemoveHandler(EventMouseLeaveElementKey, value); }
		}

		/// <summary>Raises MouseLeaveElement for the element left and MouseEnterElement for the element entered.</summary>
		internal void OnElementEnteredChanged(UIElement left, UIElement entered)
		{
			if (left == entered)
				return;
			UIElementEventHandler leave = this.Events[EventMouseLeaveElementKey] as UIElementEventHandler;
			if (left != null && leave != null)
				leave(this, new UIElementEventArgs(left));
			UIElementEventHandler enter = this.Events[EventMouseEnterElementKey] as UIElementEventHandler;
			if (entered != null && enter != null)
				enter(this, new UIElementEventArgs(entered));
		}

		#endregion Element enter and leave events

		#region Shared editing, drag and layout helpers

		private EmbeddableEditorBase appointmentEditor;
		private EmbeddableEditorOwnerBase activityEditorOwner;

		/// <summary>An editor set by code to show and edit appointment subjects, or null for the default text editor.</summary>
		[Browsable(false)]
		public EmbeddableEditorBase AppointmentEditor { get; set; }

		/// <summary>A component set at design time whose editor shows and edits appointment subjects, or null.</summary>
		[Browsable(false)]
		public Component AppointmentEditorComponent { get; set; }

		/// <summary>The editor that shows and edits appointment subjects (a text editor unless one was set).</summary>
		internal EmbeddableEditorBase AppointmentEditorResolved
		{
			get
			{
				if (this.AppointmentEditor != null)
					return this.AppointmentEditor;
				if (this.appointmentEditor == null)
					this.appointmentEditor = new EditorWithText(this.EmbeddableEditorOwner);
				return this.appointmentEditor;
			}
		}

		/// <summary>The editor owner the embeddable editors draw activity text through.</summary>
		internal EmbeddableEditorOwnerBase EmbeddableEditorOwner
		{
			get
			{
				if (this.activityEditorOwner == null)
					this.activityEditorOwner = new ActivityTextEditorOwner(this);
				return this.activityEditorOwner;
			}
		}

		/// <summary>Whether the control draws flat (no 3D borders).</summary>
		internal bool UseFlatModeResolved
		{
			get { return this.IsFlatMode; }
		}

		/// <summary>The cursor shown while appointments are moved by dragging.</summary>
		internal Cursor DragCursor
		{
			get { return Cursors.SizeAll; }
		}

		/// <summary>The cursor shown while appointments are copied by dragging.</summary>
		internal Cursor DragPlusCursor
		{
			get { return Cursors.Cross; }
		}

		/// <summary>The owner of the element under a point, or the unassigned owner.</summary>
		internal Owner OwnerFromPoint(Point point)
		{
			UIElement element = this.ControlUIElement != null ? this.ControlUIElement.ElementFromPoint(point) : null;
			Owner owner = element != null ? element.GetContext(typeof(Owner), true) as Owner : null;
			if (owner == null && this.CalendarInfo != null)
				owner = this.CalendarInfo.Owners.UnassignedOwner;
			return owner;
		}

		/// <summary>Selects or unselects an appointment being resized as the resizing handlers asked.</summary>
		internal void SelectOnAppointmentResizingHelper(Appointment appointment, AppointmentResizeSelectionAction action)
		{
			ISelectionManager manager = this as ISelectionManager;
			if (manager == null || appointment == null)
				return;
			switch (action)
			{
				case AppointmentResizeSelectionAction.SelectAppointment:
					manager.SelectItem(appointment, false);
					break;
				case AppointmentResizeSelectionAction.SelectOnlyAppointment:
					manager.SelectItem(appointment, true);
					break;
				case AppointmentResizeSelectionAction.UnselectAppointment:
					manager.UnselectItem(appointment, false);
					break;
			}
		}

		/// <summary>Shows an activity's subject in the text editor; editable unless the activity is read-only.</summary>
		private class ActivityTextEditorOwner : EmbeddableEditorOwnerBase
		{
			private readonly ControlWithActivityBase control;

			internal ActivityTextEditorOwner(ControlWithActivityBase control)
			{
				this.control = control;
			}

			public override object GetValue(object ownerContext)
			{
				Appointment appointment = ownerContext as Appointment;
				if (appointment != null)
					return appointment.Subject;
				Holiday holiday = ownerContext as Holiday;
				if (holiday != null)
					return holiday.Name;
				Note note = ownerContext as Note;
				return note != null ? note.Description : null;
			}

			public override Control GetControl(object ownerContext)
			{
				return this.control;
			}

			public override bool IsReadOnly(object ownerContext)
			{
				IEditableActivity activity = ownerContext as IEditableActivity;
				return activity == null || activity.IsReadOnly;
			}

			/// <summary>
			/// An activity's text takes the colours and font the control resolves for the activity
			/// (its edit appearance); outside edit mode it has no fill, so it sits on the activity's own.
			/// </summary>
			public override bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea)
			{
				IEditableActivity activity = ownerContext as IEditableActivity;
				IEmbeddableEditorOwner owner = this.control.GetIEmbeddableEditorOwnerImplementation();
				if (activity != null && owner != null)
				{
					bool editing = owner.IsActivityInEditMode(activity);
					if (!editing && (requestedProps & AppearancePropFlags.BackColor) != 0)
					{
						appearance.BackColor = Color.Transparent;
						requestedProps &= ~AppearancePropFlags.BackColor;
					}
					owner.ResolveEditAppearance(activity, editing, ref appearance, ref requestedProps);
				}
				return base.ResolveAppearance(ownerContext, ref appearance, ref requestedProps, area, hotTracking, customArea);
			}
		}

		#endregion Shared editing, drag and layout helpers
	}
}
