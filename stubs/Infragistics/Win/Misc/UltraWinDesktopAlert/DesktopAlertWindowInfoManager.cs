// Stand-in for the missing rest of the control library: keeps the open desktop alert windows.
using System.Collections.Generic;

namespace Infragistics.Win.Misc.UltraWinDesktopAlert
{
	/// <summary>Keeps the open windows of a desktop alert component.</summary>
	internal class DesktopAlertWindowInfoManager
	{
		private readonly List<UltraDesktopAlertWindowInfo> list = new List<UltraDesktopAlertWindowInfo>();

		/// <summary>Gets the open windows.</summary>
		public List<UltraDesktopAlertWindowInfo> WindowInfoList { get { return this.list; } }

		/// <summary>Adds a window; it leaves the list when disposed.</summary>
		public void Register(UltraDesktopAlertWindowInfo info)
		{
			this.list.Add(info);
			info.WindowInfoDisposed += i => this.list.Remove(i);
		}

		/// <summary>Closes all windows.</summary>
		public void CloseAll()
		{
			foreach (UltraDesktopAlertWindowInfo info in this.list.ToArray())
				info.BeforeCloseHelper(DesktopAlertCloseReason.NewWindowShown);
		}
	}
}
