// Stand-in for the missing rest of the control library: the base of the MDI child forms that show dock panes.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The base of the MDI child forms that show a dock pane as a document of the MDI parent.</summary>
	public class MdiChildFormBase : Form
	{
		/// <summary>Creates the form.</summary>
		public MdiChildFormBase() { }
	}
}
