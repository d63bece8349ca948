// Stand-in for the missing rest of the control library: finds the tabbed MDI manager of an MDI parent form.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>Finds the tabbed MDI manager of an MDI parent form.</summary>
	public static class MdiParentManager
	{
		/// <summary>
		/// The enabled tabbed MDI manager whose MDI parent is the form, or null. The stand-in's
		/// tabbed MDI managers do not subclass their parent, so none is found (null).
		/// </summary>
		public static ITabbedMdiManager GetTabbedMdiManager(Form mdiParent) { return null; }
	}
}
