// Stand-in for the missing rest of the control library: arguments of the notification raised when a timeline view scrolls.
using System;
using System.Windows.Forms;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Arguments of the notification raised when a timeline view scrolls.</summary>
	public class ScrollEventArgs : EventArgs, IUIActionEventArgs
	{
		private readonly UIAction action;
		private readonly Orientation orientation;
		private readonly ScrollEventType scrollEventType;

		/// <summary>Creates the arguments.</summary>
		public ScrollEventArgs( UIAction action, Orientation orientation, ScrollEventType scrollEventType )
		{
			this.action = action;
			this.orientation = orientation;
			this.scrollEventType = scrollEventType;
		}

		/// <summary>The user action that caused the scroll.</summary>
		public UIAction Action { get { return this.action; } }

		/// <summary>Which scroll bar moved.</summary>
		public Orientation Orientation { get { return this.orientation; } }

		/// <summary>How it moved.</summary>
		public ScrollEventType ScrollEventType { get { return this.scrollEventType; } }
	}
}
