// Stand-in for the missing rest of the control library: raises the desktop alert component's events by id.
using System;

namespace Infragistics.Win.Misc.UltraWinDesktopAlert
{
	/// <summary>Raises the desktop alert component's events by id.</summary>
	internal class DesktopAlertEventManager
	{
		private readonly UltraDesktopAlert owner;

		public DesktopAlertEventManager(UltraDesktopAlert owner) { this.owner = owner; }

		/// <summary>Raises the event with an id.</summary>
		public void FireEvent(DesktopAlertEventIds id, EventArgs e)
		{
			switch (id)
			{
				case DesktopAlertEventIds.DesktopAlertClosing: this.owner.RaiseDesktopAlertClosing((DesktopAlertClosingEventArgs)e); break;
				case DesktopAlertEventIds.DesktopAlertClosed: this.owner.RaiseDesktopAlertClosed((DesktopAlertClosedEventArgs)e); break;
			}
		}
	}
}
