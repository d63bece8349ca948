// Stand-in for the missing rest of the control library: the in-place editing of an appointment's subject in a timeline view.
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The in-place editing of an appointment's subject in a timeline view: entering raises
	/// AppointmentEnteringEditMode (cancelable) and AppointmentEditModeEntered and puts the
	/// appointment element's editor into edit mode; exiting raises AppointmentExitingEditMode,
	/// stores the edited text as the subject when the changes are applied, and raises
	/// AppointmentEditModeExited. Enter in the editor keeps the text, Escape drops it. A mouse-up
	/// on an appointment selected before the press starts editing only after the system
	/// double-click time, and a second press of a double click in that time drops it (the double
	/// click opens the appointment dialog instead).
	/// </summary>
	internal class EmbeddableEditorManager : IDisposable
	{
		private readonly UltraTimelineView control;
		private Appointment editModeActivity;
		private EmbeddableEditorBase editor;
		private Appointment lastSelectedAppointment;
		private EmbeddableEditorBase hookedEditor;
		private Timer mouseUpEditTimer;
		private Action mouseUpEdit;
		private bool dropMouseUpEdit;

		/// <summary>Creates the manager of a timeline view.</summary>
		internal EmbeddableEditorManager( UltraTimelineView control )
		{
			this.control = control;
		}

		/// <summary>The appointment being edited, or null.</summary>
		internal Appointment EditModeActivity { get { return this.editModeActivity; } }

		/// <summary>The appointment selected last (edited on a later click).</summary>
		internal Appointment LastSelectedAppointment { get { return this.lastSelectedAppointment; } }

		/// <summary>Whether an appointment is being edited.</summary>
		internal bool IsInEditMode() { return this.editModeActivity != null; }

		/// <summary>Whether an appointment is the one being edited.</summary>
		internal bool IsInEditMode( Appointment appointment ) { return appointment != null && this.editModeActivity == appointment; }

		/// <summary>Remembers the appointment selected last.</summary>
		internal void SetLastSelectedAppointment( Appointment appointment ) { this.lastSelectedAppointment = appointment; }

		/// <summary>Whether an appointment may be edited: it is not locked and nothing is being edited.</summary>
		internal bool CanEnterEditMode( Appointment appointment )
		{
			return appointment != null && !appointment.LockedResolved && this.editModeActivity == null;
		}

		/// <summary>Starts editing an appointment's subject in its editor element.</summary>
		internal bool EnterEditMode( Appointment appointment, EmbeddableUIElementBase element, bool selectAll, UIAction action )
		{
			return this.EnterEditMode( appointment, element, selectAll, action, false );
		}

		/// <summary>Starts editing an appointment's subject in its editor element; false if a handler cancels or the editor refuses.</summary>
		internal bool EnterEditMode( Appointment appointment, EmbeddableUIElementBase element, bool selectAll, UIAction action, bool isAutoCreateAppointment )
		{
			if ( appointment == null || element == null || this.editModeActivity != null )
				return false;

			if ( action == UIAction.MouseUp )
			{
				bool drop = this.dropMouseUpEdit;
				this.CancelMouseUpEdit();
				if ( drop )
					return false;
				if ( this.mouseUpEditTimer == null )
				{
					this.mouseUpEditTimer = new Timer();
					this.mouseUpEditTimer.Tick += delegate { Action edit = this.mouseUpEdit; this.CancelMouseUpEdit(); if ( edit != null ) edit(); };
				}
				this.mouseUpEdit = delegate { this.EnterEditMode( appointment, element, selectAll, UIAction.None, isAutoCreateAppointment ); };
				this.mouseUpEditTimer.Interval = Math.Max( 1, SystemInformation.DoubleClickTime );
				this.mouseUpEditTimer.Start();
				return false;
			}

			AppointmentEnteringEditModeEventArgs entering = new AppointmentEnteringEditModeEventArgs( appointment );
			this.control.EventManager.FireEvent( TimelineViewEventIds.AppointmentEnteringEditMode, entering );
			if ( entering.Cancel )
				return false;

			EmbeddableEditorBase editor = element.Editor;
			this.editModeActivity = appointment;
			this.editor = editor;
			if ( editor == null || !editor.EnterEditMode( element ) )
			{
				this.editModeActivity = null;
				this.editor = null;
				return false;
			}

			this.HookEditorEvents( editor, false );
			this.control.EventManager.FireEvent( TimelineViewEventIds.AppointmentEditModeEntered, new AppointmentEditModeEnteredEventArgs( appointment ) );
			return true;
		}

		/// <summary>Ends editing; with applyChanges the edited text becomes the subject. False if a handler cancels (unless forced).</summary>
		internal bool ExitEditMode( bool forceExit, bool applyChanges )
		{
			Appointment appointment = this.editModeActivity;
			if ( appointment == null )
				return true;

			EmbeddableEditorBase editor = this.editor;
			string oldValue = appointment.Subject ?? string.Empty;
			string newValue = editor != null ? editor.CurrentEditText : oldValue;

			AppointmentExitingEditModeEventArgs exiting = new AppointmentExitingEditModeEventArgs( appointment, oldValue, newValue, applyChanges );
			this.control.EventManager.FireEvent( TimelineViewEventIds.AppointmentExitingEditMode, exiting );
			if ( exiting.Cancel && !forceExit )
				return false;

			this.editModeActivity = null;
			this.editor = null;
			this.HookEditorEvents( editor, true );
			if ( editor != null && editor.IsInEditMode )
				editor.ExitEditMode( true, exiting.ApplyChanges );

			if ( exiting.ApplyChanges && !string.Equals( exiting.NewValue, oldValue ) )
				appointment.Subject = exiting.NewValue;

			this.control.EventManager.FireEvent( TimelineViewEventIds.AppointmentEditModeExited, new AppointmentEditModeExitedEventArgs( appointment ) );
			if ( this.control.UIElement != null )
				this.control.UIElement.DirtyChildElements( true );
			return true;
		}

		/// <summary>
		/// A click outside the edited appointment ends editing and keeps the text. A press on an
		/// appointment not yet selected only selects it (so it can be dragged next): the mouse-up
		/// edits only an appointment that was selected already.
		/// </summary>
		internal void OnControlMouseDown( MouseEventArgs e )
		{
			this.CancelMouseUpEdit();
			this.dropMouseUpEdit = e.Clicks > 1;
			if ( this.control.UIElement == null )
				return;
			UIElement element = this.control.UIElement.ElementFromPoint( new System.Drawing.Point( e.X, e.Y ) );
			AppointmentUIElement appointmentElement = element != null ? element.GetAncestor( typeof( AppointmentUIElement ) ) as AppointmentUIElement ?? element as AppointmentUIElement : null;
			if ( appointmentElement != null && appointmentElement.Appointment != null && !appointmentElement.Appointment.Selected )
				this.dropMouseUpEdit = true;
			if ( this.editModeActivity != null && ( appointmentElement == null || appointmentElement.Appointment != this.editModeActivity ) )
				this.ExitEditMode( false, true );
		}

		/// <summary>A drag of appointments started since the press: its mouse-up edits nothing.</summary>
		internal void DropMouseUpEdit()
		{
			this.dropMouseUpEdit = true;
		}

		/// <summary>Hooks (or, with forceRemove, unhooks) the editor's keys: Enter keeps the text, Escape drops it.</summary>
		internal void HookEditorEvents( EmbeddableEditorBase editor, bool forceRemove )
		{
			if ( this.hookedEditor != null )
			{
				this.hookedEditor.KeyDown -= new KeyEventHandler( this.OnEditorKeyDown );
				this.hookedEditor = null;
			}
			if ( forceRemove || editor == null )
				return;
			editor.KeyDown += new KeyEventHandler( this.OnEditorKeyDown );
			this.hookedEditor = editor;
		}

		private void OnEditorKeyDown( object sender, KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.Enter )
			{
				e.Handled = true;
				this.ExitEditMode( false, true );
			}
			else if ( e.KeyCode == Keys.Escape )
			{
				e.Handled = true;
				this.ExitEditMode( true, false );
			}
		}

		/// <summary>Drops an edit a mouse-up has asked for and that has not started yet.</summary>
		private void CancelMouseUpEdit()
		{
			this.dropMouseUpEdit = false;
			this.mouseUpEdit = null;
			if ( this.mouseUpEditTimer != null )
				this.mouseUpEditTimer.Stop();
		}

		/// <summary>Ends editing without keeping the text and lets go of the editor.</summary>
		public void Dispose()
		{
			this.CancelMouseUpEdit();
			if ( this.mouseUpEditTimer != null )
				this.mouseUpEditTimer.Dispose();
			if ( this.editModeActivity != null )
				this.ExitEditMode( true, false );
			this.HookEditorEvents( null, true );
		}
	}
}
