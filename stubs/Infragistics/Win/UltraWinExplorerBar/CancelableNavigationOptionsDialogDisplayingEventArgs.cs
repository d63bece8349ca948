// Stand-in for the missing rest of the control library: the arguments of the event raised before the navigation pane options dialog shows.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>Raised before the navigation pane options dialog shows; cancelling keeps it from showing.</summary>
	public class CancelableNavigationOptionsDialogDisplayingEventArgs : CancelEventArgs
	{
		/// <summary>Creates the args for a dialog.</summary>
		public CancelableNavigationOptionsDialogDisplayingEventArgs(NavigationPaneOptionsDialog dialog, bool cancel) : base(cancel)
		{
			this.Dialog = dialog;
		}

		/// <summary>The dialog about to show.</summary>
		public NavigationPaneOptionsDialog Dialog { get; private set; }
	}
}
