// Stand-in for the missing rest of the control library: arguments of the notification raised while timeline owner rows are resized.
using System;
using System.ComponentModel;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Arguments of the notification raised while timeline owner rows are resized.</summary>
	public class RowResizingEventArgs : CancelEventArgs, IUIActionEventArgs
	{
		private readonly UIAction action;
		private readonly Infragistics.Win.UIElement element;
		private readonly TimelineViewAdjustableElementResizingPhase phase;
		private readonly int newMaximumOwnersInView;

		/// <summary>Creates the arguments.</summary>
		public RowResizingEventArgs( UIAction action, Infragistics.Win.UIElement element, TimelineViewAdjustableElementResizingPhase phase, int newMaximumOwnersInView )
		{
			this.action = action;
			this.element = element;
			this.phase = phase;
			this.newMaximumOwnersInView = newMaximumOwnersInView;
		}

		/// <summary>The user action that caused the notification.</summary>
		public UIAction Action { get { return this.action; } }

		/// <summary>The element the user acted on.</summary>
		public Infragistics.Win.UIElement Element { get { return this.element; } }

		/// <summary>The resize phase.</summary>
		public TimelineViewAdjustableElementResizingPhase Phase { get { return this.phase; } }

		/// <summary>The proposed number of owners in view.</summary>
		public int NewMaximumOwnersInView { get { return this.newMaximumOwnersInView; } }
	}
}
