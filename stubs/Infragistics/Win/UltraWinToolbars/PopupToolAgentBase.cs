// Stand-in for the missing rest of the control library: what stands between a popup tool and its open popup.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>What stands between a popup tool and its open popup: the control it opened over.</summary>
	public class PopupToolAgentBase
	{
		/// <summary>The control the popup opened over (as a context menu), or null.</summary>
		public Control SourceControl { get; set; }
	}
}
