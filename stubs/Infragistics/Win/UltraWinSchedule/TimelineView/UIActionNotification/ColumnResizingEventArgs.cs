// Stand-in for the missing rest of the control library: arguments of the notification raised while a timeline column is resized.
using System;
using System.ComponentModel;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Arguments of the notification raised while a timeline column is resized.</summary>
	public class ColumnResizingEventArgs : CancelEventArgs, IUIActionEventArgs
	{
		private readonly UIAction action;
		private readonly Infragistics.Win.UIElement element;
		private readonly TimelineViewAdjustableElementResizingPhase phase;
		private readonly int newWidth;

		/// <summary>Creates the arguments.</summary>
		public ColumnResizingEventArgs( UIAction action, Infragistics.Win.UIElement element, TimelineViewAdjustableElementResizingPhase phase, int newWidth )
		{
			this.action = action;
			this.element = element;
			this.phase = phase;
			this.newWidth = newWidth;
		}

		/// <summary>The user action that caused the notification.</summary>
		public UIAction Action { get { return this.action; } }

		/// <summary>The element the user acted on.</summary>
		public Infragistics.Win.UIElement Element { get { return this.element; } }

		/// <summary>The resize phase.</summary>
		public TimelineViewAdjustableElementResizingPhase Phase { get { return this.phase; } }

		/// <summary>The proposed column width.</summary>
		public int NewWidth { get { return this.newWidth; } }
	}
}
