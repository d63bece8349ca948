// Stand-in for the missing rest of the control library: arguments of the notification raised after timeline owner rows were resized.
using System;
using System.ComponentModel;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Arguments of the notification raised after timeline owner rows were resized.</summary>
	public class RowResizedEventArgs : EventArgs, IUIActionEventArgs
	{
		private readonly UIAction action;
		private readonly Infragistics.Win.UIElement element;
		private readonly int newMaximumOwnersInView;

		/// <summary>Creates the arguments.</summary>
		public RowResizedEventArgs( UIAction action, Infragistics.Win.UIElement element, int newMaximumOwnersInView )
		{
			this.action = action;
			this.element = element;
			this.newMaximumOwnersInView = newMaximumOwnersInView;
		}

		/// <summary>The user action that caused the notification.</summary>
		public UIAction Action { get { return this.action; } }

		/// <summary>The element the user acted on.</summary>
		public Infragistics.Win.UIElement Element { get { return this.element; } }

		/// <summary>The new number of owners in view.</summary>
		public int NewMaximumOwnersInView { get { return this.newMaximumOwnersInView; } }
	}
}
