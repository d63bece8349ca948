// Stand-in for the missing rest of the control library: the page of a tab, a WinForms TabPage.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>The page shown while its tab is selected.</summary>
	public class UltraTabPageControl : TabPage
	{
		/// <summary>Gets the tab of the page.</summary>
		public UltraTab Tab { get; internal set; }
	}
}
