// Stand-in for the missing rest of the control library: event data raised before the page setup dialog is shown.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
	/// <summary>Event data raised before the page setup dialog is shown; Cancel keeps it hidden.</summary>
	public class PageSetupDialogDisplayingEventArgs : CancelEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public PageSetupDialogDisplayingEventArgs(PageSetupDialog dialog) { this.Dialog = dialog; }

		/// <summary>Gets the dialog.</summary>
		public PageSetupDialog Dialog { get; private set; }
	}
}
