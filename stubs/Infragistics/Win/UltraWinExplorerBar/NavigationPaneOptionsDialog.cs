// Stand-in for the missing rest of the control library: the dialog that chooses which groups the navigation pane shows.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The navigation pane options: a check box for each group that may be hidden; OK shows or hides them.</summary>
	public class NavigationPaneOptionsDialog : Form
	{
		private readonly UltraExplorerBar explorerBar;
		private readonly CheckedListBox list = new CheckedListBox();

		/// <summary>Creates the dialog for an explorer bar.</summary>
		public NavigationPaneOptionsDialog(UltraExplorerBar explorerBar)
		{
			this.explorerBar = explorerBar;
			this.Text = "Navigation Pane Options";
			this.ClientSize = new Size(300, 260);
			this.list.SetBounds(8, 8, 284, 208);
			this.list.CheckOnClick = true;
			foreach (UltraExplorerBarGroup group in explorerBar.Groups)
				if (group.SettingsResolved.NavigationAllowHide)
					this.list.Items.Add(group, group.Visible);
			this.Controls.Add(this.list);
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(136, 224, 75, 28) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(217, 224, 75, 28) };
			ok.Click += delegate
			{
				for (int i = 0; i < this.list.Items.Count; i++)
					((UltraExplorerBarGroup)this.list.Items[i]).Visible = this.list.GetItemChecked(i);
			};
			this.Controls.Add(ok);
			this.Controls.Add(cancel);
			this.AcceptButton = ok;
			this.CancelButton = cancel;
		}
	}
}
