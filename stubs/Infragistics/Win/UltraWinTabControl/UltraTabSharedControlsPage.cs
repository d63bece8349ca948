// Stand-in for the missing rest of the control library: the page that holds the controls shown on every tab.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>Holds the controls shown on every tab; it is never shown as a tab itself.</summary>
	public class UltraTabSharedControlsPage : TabPage
	{
	}
}
