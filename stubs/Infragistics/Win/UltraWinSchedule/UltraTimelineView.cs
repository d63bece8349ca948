// Stand-in for the missing rest of the control library: the rest of the timeline view that the program calls and no part holds (public BeginInit and EndInit, the calendar info's change notifications, the time under a point).
using System;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The rest of the timeline view: the public BeginInit and EndInit a designer-made form calls.</summary>
	public partial class UltraTimelineView
	{
		/// <summary>Starts a batch of property settings (ISupportInitialize.BeginInit).</summary>
		public void BeginInit()
		{
			( (ISupportInitialize)this ).BeginInit();
		}

		/// <summary>Ends a batch of property settings and measures the view again (ISupportInitialize.EndInit).</summary>
		public void EndInit()
		{
			( (ISupportInitialize)this ).EndInit();
		}

		/// <summary>
		/// The time under a point (client coordinates): the start of the column header or time slot
		/// there (not only its day), so a drag of appointments moves them by whole time slots; null
		/// elsewhere.
		/// </summary>
		public override DateTime? DateTimeFromPoint( Point point )
		{
			TimelineView.TimeSlotUIElement timeSlotElement;
			return this.DateTimeFromPoint( point, out timeSlotElement );
		}

		/// <summary>
		/// Hooks the calendar info's changes: each is passed on as a property change of the view, so
		/// its metrics drop what the change touches and its elements are laid out again (a new,
		/// changed or removed appointment shows at once).
		/// </summary>
		protected override void OnCalendarInfoAttach( UltraCalendarInfo newInfo, UltraCalendarInfo oldInfo )
		{
			if ( oldInfo != null )
				oldInfo.CalendarInfoChanged -= this.OnCalendarInfoChanged;
			if ( newInfo != null )
				newInfo.CalendarInfoChanged += this.OnCalendarInfoChanged;
			base.OnCalendarInfoAttach( newInfo, oldInfo );
		}

		private void OnCalendarInfoChanged( object sender, CalendarInfoChangedEventArgs e )
		{
			if ( this.IsDisposedOrDisposing || e.PropChangeInfo == null )
				return;
			// An appointment removed while its subject is edited in place takes its edit box with it.
			Appointment edited = ( (IEmbeddableEditorOwner)this ).ActivityInEditMode as Appointment;
			if ( edited != null && !this.CalendarInfo.Appointments.ContainsInstance( edited ) )
				this.EmbeddableEditorManager.ExitEditMode( true, false );
			this.NotifyPropChange( e.PropChangeInfo.PropId, e.PropChangeInfo );
		}
	}
}
