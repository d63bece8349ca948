// Stand-in for the missing rest of the control library: the type converter of a collection of panes.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The type converter named on the collections of panes (shows them as expandable).</summary>
	public class PanesCollectionConverter : ExpandableObjectConverter
	{
	}
}
