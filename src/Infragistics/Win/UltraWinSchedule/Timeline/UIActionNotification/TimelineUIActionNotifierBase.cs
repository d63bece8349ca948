using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.Timeline.UIActionNotification
{
	/// <summary>
	/// Stores handlers for the column resize and auto-size notifications in one EventHandlerList
	/// keyed by static objects, and raises them with the timeline's control as sender.
	/// </summary>
	internal class TimelineUIActionNotifierBase
	{
		#region Private Members
		/// <summary>
		/// One key object per event; the keys must stay distinct or handlers of one event would be
		/// raised for another.
		/// </summary>
		private static readonly object EVENTKEY_ColumnResizing = new object();
		private static readonly object EVENTKEY_ColumnResized = new object();
		private static readonly object EVENTKEY_ColumnAutoSizing = new object();
		private static readonly object EVENTKEY_ColumnAutoSized = new object();

		private ITimelineControl timelineControl = null;

		protected System.ComponentModel.EventHandlerList events = new System.ComponentModel.EventHandlerList();
		#endregion Private Members

		#region Constructor
		internal TimelineUIActionNotifierBase(ITimelineControl timelineControl)
		{
			this.timelineControl = timelineControl;
		}
		#endregion Constructor

		#region Events

		#region ColumnResizing

		/// <summary>
		/// Event handler for the ColumnResizing event. This event is raised when the user is resizing a date column by dragging the resize handle between the columns.
		/// </summary>
		
		public event ColumnResizingHandler ColumnResizing
		{
			add { this.events.AddHandler( EVENTKEY_ColumnResizing, value ); }
			remove { this.events.RemoveHandler( EVENTKEY_ColumnResizing, value ); }
		}
		#endregion

		#region ColumnResized

		/// <summary>
		/// Event handler for the ColumnResized event. This event is raised when the user has resized a date column by dragging the resize handle between the columns.
		/// </summary>
		
		public event ColumnResizedHandler ColumnResized
		{
			add { this.events.AddHandler( EVENTKEY_ColumnResized, value ); }
			remove { this.events.RemoveHandler( EVENTKEY_ColumnResized, value ); }
		}
		#endregion

		#region ColumnAutoSizing

		/// <summary>
		/// Event handler for the ColumnAutoSizing event. This event is raised right before a column is auto-sized by the user.
		/// </summary>
		
		public event ColumnAutoSizingHandler ColumnAutoSizing
		{
			add { this.events.AddHandler( EVENTKEY_ColumnAutoSizing, value ); }
			remove { this.events.RemoveHandler( EVENTKEY_ColumnAutoSizing, value ); }
		}
		#endregion

		#region ColumnAutoSized

		/// <summary>
		/// Event handler for the ColumnAutoSized event. This event is raised after a column is auto-sized. Auto-sizing of selected columns is done by double-clicking on the column boundary or via the ColumnAutoSize methods off of the View.Metrics.Columns collection.
		/// </summary>
		
		public event ColumnAutoSizedHandler ColumnAutoSized
		{
			add { this.events.AddHandler( EVENTKEY_ColumnAutoSized, value ); }
			remove { this.events.RemoveHandler( EVENTKEY_ColumnAutoSized, value ); }
		}
		#endregion
		#endregion

		#region Methods
		#region Internal/Public

		/// <summary>
		/// Null args are ignored so no handler ever receives null. An ID that is not one of the
		/// four column notifications is ignored here and left to overrides.
		/// </summary>
		public virtual void FireEvent(TimelineViewUINotification notificationId, EventArgs args)
		{
			if (args == null)
				return;
			
			switch (notificationId)
			{
				#region ColumnResizing

				case TimelineViewUINotification.ColumnResizing:
					{
						// A handler is looked up fresh on every call, so handlers added or removed
						// between calls take effect at once.
						ColumnResizingHandler eh = this.events[EVENTKEY_ColumnResizing] as ColumnResizingHandler;

						if (eh != null)
							eh(this.timelineControl.Control, args as Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.ColumnResizingEventArgs);

						break;
					}
				#endregion

				#region ColumnResized

				case TimelineViewUINotification.ColumnResized:
					{
						ColumnResizedHandler eh = this.events[EVENTKEY_ColumnResized] as ColumnResizedHandler;

						if (eh != null)
							eh(this.timelineControl.Control, args as Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.ColumnResizedEventArgs);

						break;
					}
				#endregion

				#region ColumnAutoSizing

				case TimelineViewUINotification.ColumnAutoSizing:
					{
						ColumnAutoSizingHandler eh = this.events[EVENTKEY_ColumnAutoSizing] as ColumnAutoSizingHandler;

						if (eh != null)
							eh(this.timelineControl.Control, args as Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.ColumnAutoSizingEventArgs);

						break;
					}
				#endregion

				#region ColumnAutoSized

				case TimelineViewUINotification.ColumnAutoSized:
					{
						ColumnAutoSizedHandler eh = this.events[EVENTKEY_ColumnAutoSized] as ColumnAutoSizedHandler;

						if (eh != null)
							eh(this.timelineControl.Control, args as Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.ColumnAutoSizedEventArgs);

						break;
					}
				#endregion
			}
		}

		/// <summary>
		/// After this no handlers can be added or raised.
		/// </summary>
		public void Dispose()
		{
			events.Dispose();
		}
		#endregion Internal/Public
		#endregion Methods
	}
}
