// Stand-in for the missing rest of the control library: arguments of the notification raised after the timeline view performed a key action.
using System;
using System.ComponentModel;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Arguments of the notification raised after the timeline view performed a key action.</summary>
	public class KeyActionPerformedEventArgs : EventArgs, IUIActionEventArgs
	{
		private readonly UIAction action;
		private readonly UltraTimelineViewAction actionCode;

		/// <summary>Creates the arguments.</summary>
		public KeyActionPerformedEventArgs( UIAction action, UltraTimelineViewAction actionCode )
		{
			this.action = action;
			this.actionCode = actionCode;
		}

		/// <summary>The user action that caused the notification.</summary>
		public UIAction Action { get { return this.action; } }

		/// <summary>The key action.</summary>
		public UltraTimelineViewAction ActionCode { get { return this.actionCode; } }
	}
}
