// Stand-in for the missing rest of the control library: the MDI child form that shows a dock pane.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The MDI child form that shows a dock pane; its caption is the pane's, and closing it closes the pane.</summary>
	public class MdiChildForm : MdiChildFormBase
	{
		private readonly DockableControlPane pane;

		/// <summary>Creates the form of a pane.</summary>
		public MdiChildForm(DockableControlPane pane)
		{
			this.pane = pane;
			this.Text = pane.Text;
		}

		/// <summary>The pane the form shows.</summary>
		public DockableControlPane Pane { get { return this.pane; } }

		/// <summary>A closing form closes its pane instead of going away.</summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (!e.Cancel && e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.pane.Close();
				this.Visible = false;
			}
		}
	}
}
