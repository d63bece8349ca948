// Stand-in for the missing rest of the control library: the design-time editor of a collection of panes.
using System;
using System.Drawing.Design;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The design-time editor named on the collections of panes; edits nothing at run time.</summary>
	public class DockablePanesCollectionEditor : UITypeEditor
	{
	}
}
