// Stand-in for the missing rest of the control library: keeps focus moves on an MDI parent out of its MDI client while panes change.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Takes the MDI client of an MDI parent out of the tab order while panes are shown, hidden or
	/// closed, so focus moves among the panes, and puts it back afterwards.
	/// </summary>
	internal sealed class MdiTabStopHelper
	{
		private readonly MdiClient client;
		private readonly bool tabStop;

		private MdiTabStopHelper(MdiClient client)
		{
			this.client = client;
			this.tabStop = client.TabStop;
			client.TabStop = false;
		}

		/// <summary>Takes the MDI client of a form out of the tab order; null when the form has none.</summary>
		internal static MdiTabStopHelper PrepareTabStops(Form form)
		{
			if (form == null || !form.IsMdiContainer)
				return null;
			foreach (Control control in form.Controls)
			{
				MdiClient client = control as MdiClient;
				if (client != null)
					return new MdiTabStopHelper(client);
			}
			return null;
		}

		/// <summary>Puts the MDI client's tab stop back.</summary>
		internal void Restore()
		{
			if (!this.client.IsDisposed)
				this.client.TabStop = this.tabStop;
		}
	}
}
