// Stand-in for the missing rest of the control library: arguments of the notification raised before a timeline column is auto-sized.
using System;
using System.ComponentModel;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Arguments of the notification raised before a timeline column is auto-sized.</summary>
	public class ColumnAutoSizingEventArgs : CancelEventArgs, IUIActionEventArgs
	{
		private readonly UIAction action;
		private readonly Infragistics.Win.UIElement element;
		private readonly int newWidth;

		/// <summary>Creates the arguments.</summary>
		public ColumnAutoSizingEventArgs( UIAction action, Infragistics.Win.UIElement element, int newWidth )
		{
			this.action = action;
			this.element = element;
			this.newWidth = newWidth;
		}

		/// <summary>The user action that caused the notification.</summary>
		public UIAction Action { get { return this.action; } }

		/// <summary>The element the user acted on.</summary>
		public Infragistics.Win.UIElement Element { get { return this.element; } }

		/// <summary>The proposed column width.</summary>
		public int NewWidth { get { return this.newWidth; } }
	}
}
