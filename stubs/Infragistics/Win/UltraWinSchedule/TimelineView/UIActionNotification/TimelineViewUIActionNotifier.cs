// Stand-in for the missing rest of the control library: the timeline view's notifier: adds the row resize, key action and scroll notifications to the column ones of its base.
using System;
using Infragistics.Win.UltraWinSchedule.Timeline.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>The timeline view's notifier: adds the row resize, key action and scroll notifications to the column ones of its base.</summary>
	internal class TimelineViewUIActionNotifier : TimelineUIActionNotifierBase
	{
		private static readonly object EVENTKEY_RowResizing = new object();
		private static readonly object EVENTKEY_RowResized = new object();
		private static readonly object EVENTKEY_KeyActionPerforming = new object();
		private static readonly object EVENTKEY_KeyActionPerformed = new object();
		private static readonly object EVENTKEY_Scroll = new object();
		private readonly UltraTimelineView control;

		/// <summary>Creates the notifier of a timeline view.</summary>
		internal TimelineViewUIActionNotifier( UltraTimelineView control ) : base( control )
		{
			this.control = control;
		}

		/// <summary>Raised for the RowResizing notification.</summary>
		public event RowResizingHandler RowResizing
		{
			add { this.events.AddHandler( EVENTKEY_RowResizing, value ); }
			remove { this.events.RemoveHandler( EVENTKEY_RowResizing, value ); }
		}

		/// <summary>Raised for the RowResized notification.</summary>
		public event RowResizedHandler RowResized
		{
			add { this.events.AddHandler( EVENTKEY_RowResized, value ); }
			remove { this.events.RemoveHandler( EVENTKEY_RowResized, value ); }
		}

		/// <summary>Raised for the KeyActionPerforming notification.</summary>
		public event KeyActionPerformingHandler KeyActionPerforming
		{
			add { this.events.AddHandler( EVENTKEY_KeyActionPerforming, value ); }
			remove { this.events.RemoveHandler( EVENTKEY_KeyActionPerforming, value ); }
		}

		/// <summary>Raised for the KeyActionPerformed notification.</summary>
		public event KeyActionPerformedHandler KeyActionPerformed
		{
			add { this.events.AddHandler( EVENTKEY_KeyActionPerformed, value ); }
			remove { this.events.RemoveHandler( EVENTKEY_KeyActionPerformed, value ); }
		}

		/// <summary>Raised for the Scroll notification.</summary>
		public event ScrollHandler Scroll
		{
			add { this.events.AddHandler( EVENTKEY_Scroll, value ); }
			remove { this.events.RemoveHandler( EVENTKEY_Scroll, value ); }
		}

		/// <summary>Raises the handlers of a notification with the control as sender.</summary>
		public override void FireEvent( TimelineViewUINotification notificationId, EventArgs args )
		{
			if ( args == null )
				return;

			switch ( notificationId )
			{
				case TimelineViewUINotification.RowResizing:
					{
						RowResizingHandler eh = this.events[EVENTKEY_RowResizing] as RowResizingHandler;
						if ( eh != null )
							eh( this.control, args as RowResizingEventArgs );
						return;
					}
				case TimelineViewUINotification.RowResized:
					{
						RowResizedHandler eh = this.events[EVENTKEY_RowResized] as RowResizedHandler;
						if ( eh != null )
							eh( this.control, args as RowResizedEventArgs );
						return;
					}
				case TimelineViewUINotification.KeyActionPerforming:
					{
						KeyActionPerformingHandler eh = this.events[EVENTKEY_KeyActionPerforming] as KeyActionPerformingHandler;
						if ( eh != null )
							eh( this.control, args as KeyActionPerformingEventArgs );
						return;
					}
				case TimelineViewUINotification.KeyActionPerformed:
					{
						KeyActionPerformedHandler eh = this.events[EVENTKEY_KeyActionPerformed] as KeyActionPerformedHandler;
						if ( eh != null )
							eh( this.control, args as KeyActionPerformedEventArgs );
						return;
					}
				case TimelineViewUINotification.Scroll:
					{
						ScrollHandler eh = this.events[EVENTKEY_Scroll] as ScrollHandler;
						if ( eh != null )
							eh( this.control, args as ScrollEventArgs );
						return;
					}
			}

			base.FireEvent( notificationId, args );
		}
	}
}
